/*
 * Shows, for one correction document, the sales invoices that drew stock from its corrected
 * series, with the sales-cost correction each invoice carries. The caller sets the connection and
 * m_nIdKorekty and then shows the form. The Load handler initializes the grid, builds the query
 * around that id, runs it and formats the amount column.
 */
using System;
using System.Windows.Forms;
using Telvotia;
using Telvotia.Controls;
using Telvotia.Data;
using Telvotia.Forms;
using Telvotia.Dialogs;

namespace KorektaKosztuSprzedazy
{
    public partial class SzczegolyForm : TworForm
    {
        /// <summary>
        /// Id of the correction document, taken from the main grid's dok_Id. Only Load reads it, so
        /// it must be set before the form is shown; if it is left at 0, the query filters on dok_Id
        /// = 0.
        /// </summary>
        public int m_nIdKorekty = 0;

        public SzczegolyForm()
        {
            _strFormName = "SzczegolyForm";
            InitializeComponent();
        }
        private void SzczegolyForm_Load(object sender, EventArgs e)
        {
            zestawienieGrid.m_bEnableCopy = true;
            zestawienieGrid.m_bEnableFilter = true;
            zestawienieGrid.m_bEnableSearch = true;
            zestawienieGrid.m_bEnableMenu = true;
            zestawienieGrid.m_bEnablePrint = true;
            zestawienieGrid.m_bEnableInfo = true;
            zestawienieGrid.Initialize();

            // Each row is one sales invoice that drew stock from a corrected series. The value is
            // the corrected price times the quantity sold, minus the cost already booked. For
            // example, price 12, sold 10, booked 100 gives 20. Zero results are dropped. The joins
            // and type filters mirror the main form's query, where a series with no sales counts 0.
            // Keep them in step, or these rows stop adding up to the listed total.
            zestawienieGrid.SetQuery("select NrFS As [Faktura sprzedaży], DataFS As [Data], " +
                                        "KontrahentFS As [Kontrahent], mw_Cena*IloscSprzedana - KosztSprzedazy As [Korekta kosztu sprzedaży] " +
                                     "from dok_MagWart WARTKOR " +
	                                    " inner join dok_Pozycja POZ ON WARTKOR.mw_PozId = ob_Id " + 
	                                    "inner join dok_Pozycja POZ_KORYGOWANA ON POZ_KORYGOWANA.ob_Id = POZ.ob_DoId " +
	                                    "inner join dok__Dokument ON dok_Id = POZ.ob_DokHanId " +
	                                    "inner join dok_MagRuch ON mr_Id = WARTKOR.mw_SeriaId " +
	                                    "inner join " +
		                                    " (select DOKHAN.dok_NrPelny As NrFS,DOKHAN.dok_DataWyst As DataFS,adr_Nazwa As KontrahentFS,WYD.mr_SeriaId,sum(WYD.mr_Ilosc) As IloscSprzedana,sum(ob_WartMag) As KosztSprzedazy " +
			                                    "from  dok_MagRuch PRZYJ " +
			                                    "inner join dok_MagRuch WYD ON WYD.mr_SeriaId = PRZYJ.mr_Id " +
			                                    "inner join dok_Pozycja POZSPRZ ON ob_Id = WYD.mr_PozId " +
			                                    "inner join dok__Dokument DOKHAN ON DOKHAN.dok_Id = POZSPRZ.ob_DokHanId " +
			                                    "inner join adr__Ewid on adr_IdObiektu = dok_PlatnikId and adr_TypAdresu = 1 " +
			                                    "where DOKHAN.dok_Typ = 2 " +
			                                    "group by WYD.mr_SeriaId,DOKHAN.dok_NrPelny,DOKHAN.dok_DataWyst,adr_Nazwa) SPRZEDAZ ON SPRZEDAZ.mr_SeriaId = mw_SeriaId " +
	                                    "left join (SELECT mw_SeriaId,mw_PozId,mw_Cena As CenaPrzedKorekta from dok_MagWart) CENAMAG ON CENAMAG.mw_SeriaId = WARTKOR.mw_SeriaId AND CENAMAG.mw_PozId = POZ_KORYGOWANA.ob_Id " +
                                     "where WARTKOR.mw_PozId in (select POZKOREKTY.ob_Id from dok__Dokument inner join dok_Pozycja POZKOREKTY on POZKOREKTY.ob_DokHanId = dok_Id where dok_Typ = 5 and POZKOREKTY.ob_CenaNetto <> 0) AND (mw_Cena*IloscSprzedana - KosztSprzedazy ) <> 0 and dok_Id = " + m_nIdKorekty.ToString());
            
            // Runs on the connection the caller passed to SetConnection. The id is an int, so its
            // text in the query is only digits.
            zestawienieGrid.RefreshGrid(_sqlConn);
            // The currency format is applied after the refresh, once the column exists.
            zestawienieGrid.SetCurrencyColumn("Korekta kosztu sprzedaży");
            // The grid title copies the form text, which the caller set to the correction's
            // document number.
            zestawienieGrid.m_strTytul = this.Text;
            
        }

        /// <summary>
        /// Closes the dialog with an OK result, which ends the ShowDialog call in the main form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
