/*
 * Builds the main window, which lists correction documents for a chosen warehouse, category and
 * issue-date range. For each document it shows a sales-cost correction and a stock-value
 * correction, both totalled by one SQL query. The constructor configures the shared application
 * object and the demo text. The overridden TworMainForm hooks register the controls, bind the
 * query placeholders to them, fill the combos from the database and lock the dates in demo mode.
 * Wylicz runs the query on the current connection, and a double-click opens SzczegolyForm for the
 * row's hidden dok_Id on that same connection.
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
    public partial class Form1 : TworMainForm
    {
        /// <summary>
        /// Sets the name, version, product data and licence checking on the application singleton
        /// before the form's controls are created.
        /// </summary>
        public Form1()
        {
            TworApplication.getInstance().SetName("Korekty kosztów sprzedaży");
            TworApplication.getInstance().SetVersion("1.00");
            TworApplication.getInstance().SetWebsite("www.producent.example");
            TworApplication.getInstance().SetProductCheck("PRODUCT_CHECK_PLACEHOLDER");
            TworApplication.getInstance().SetProductCode("0011000021");
            TworApplication.getInstance().SetSprawdzajLicencje(true);

            _strFormName = "MAINFORM";
            // Text for unregistered mode. Its note that the date range can only be changed in the
            // full version matches RefreshDBInfo, which disables both pickers when IsDemo is true.
            m_strDemoTekst = "Program niezarejestrowany. Znaczna część jego funkcjonalności będzie zablokowana.\n" +
                             "Zmiana zakresu dat wystawienia dokumentu możliwa jest jedynie na wersji pełnej.\n" +
                             "W celu zapoznania się z programem zalecamy pracę na podmiocie przykładowym Subiekta (o NIPie 111-111-11-11)\n" +
                             "W celu uzyskaniu numeru licencji należy skontaktować się z firmą Producent.\n" +
                             "www.producent.example\nbiuro@producent.example\nCzy chcesz wprowadzić numer licencji?";
             
            InitializeComponent();
        }
        
        /// <summary>
        /// The base refresh runs first, and then the date pickers follow the demo state. In demo
        /// mode both are disabled and pinned to one fixed month, so every query covers only that
        /// month. Otherwise they are re-enabled but keep the values they already hold.
        /// </summary>
        protected override void RefreshDBInfo()
        {
            base.RefreshDBInfo();
            if (TworApplication.getInstance().IsDemo())
            {
                dtDataOd.Enabled = false;
                dtDataDo.Enabled = false;
                dtDataOd.Value = new DateTime(2010, 12, 1);
                dtDataDo.Value = new DateTime(2010, 12, 31);
            }
            else
            {
                dtDataOd.Enabled = true;
                dtDataDo.Enabled = true;
            }
        }

        protected override void InitControls()
        {
            base.InitControls();
            // Do is set before Od because Od is derived from it. BETWEEN is inclusive, so the
            // default range spans 31 days: today and the 30 days before it.
            dtDataDo.Value = DateTime.Today;
            dtDataOd.Value = dtDataDo.Value.AddDays(-30);
            // Gives the base class the bottom label and link for connection info; the label starts
            // with the designer text (brak).
            m_DBLabel = tworLabel4;
            m_PolaczenieLink = linkLabel1;
            AddToControlsHashtable(cbKategoria, "cbKategoria");
            AddToControlsHashtable(cbMagazyn, "cbMagazyn");

            AddToDynCombosHashtable(cbKategoria, "cbKategoria");
            AddToDynCombosHashtable(cbMagazyn, "cbMagazyn");

            AddToGridsHashtable(zestawienieGrid, "zestawienieGrid");

            // Each row is one document. Korekta kosztu sprzedaży is the part of the price change
            // already sold. Korekta wartości magazynu is the whole change on the series minus that
            // part. For example, price 10 to 12 on 15 units, with 10 sold at a booked 100: the
            // whole change is 30, the sales part is 20, and the stock part is 10. A series with
            // nothing sold yet has a sales part of 0. #MAGAZYN# or
            // #KATEGORIA# equal to -1 disables that filter. #KATEGORIA# 0 matches documents with
            // no category. dok_Id must stay in the select list because the double-click handler
            // reads it.
            zestawienieGrid.SetQuery(
                                    "                select dok_DataWyst As [Data],dok_NrPelny As [Dokument], dok_NrPelnyOryg As [Nr oryginału]," +
                                    "adr_Nazwa As [Kontrahent],dok_Id,SUM(mw_Cena*COALESCE(IloscSprzedana,0) - COALESCE(KosztSprzedazy,0)) As [Korekta kosztu sprzedaży], " +
                                    "SUM((mw_Cena-CenaPrzedKorekta)*mr_Ilosc - (mw_Cena*COALESCE(IloscSprzedana,0) - COALESCE(KosztSprzedazy,0))) As [Korekta wartości magazynu] from dok_MagWart WARTKOR  " +
	                                    "inner join dok_Pozycja POZ ON WARTKOR.mw_PozId = ob_Id " +
	                                    "inner join dok_Pozycja POZ_KORYGOWANA ON POZ_KORYGOWANA.ob_Id = POZ.ob_DoId " +
	                                    "inner join dok__Dokument ON dok_Id = POZ.ob_DokHanId " +
	                                    "inner join adr__Ewid on adr_IdObiektu = dok_PlatnikId and adr_TypAdresu = 1 " +
	                                    "inner join dok_MagRuch ON mr_Id = WARTKOR.mw_SeriaId " +
	                                    "left join " +
		                                    " (select WYD.mr_SeriaId,sum(WYD.mr_Ilosc) As IloscSprzedana,sum(ob_WartMag) As KosztSprzedazy " +
			                                    "from  dok_MagRuch PRZYJ " +
			                                    "inner join dok_MagRuch WYD ON WYD.mr_SeriaId = PRZYJ.mr_Id " +
			                                    "inner join dok_Pozycja POZSPRZ ON ob_Id = WYD.mr_PozId " +
			                                    "inner join dok__Dokument DOKHAN ON DOKHAN.dok_Id = POZSPRZ.ob_DokHanId " +
			                                    "where DOKHAN.dok_Typ = 2 " +
			                                    "group by WYD.mr_SeriaId) SPRZEDAZ ON SPRZEDAZ.mr_SeriaId = mw_SeriaId " +
	                                    "left join (SELECT mw_SeriaId,mw_PozId,mw_Cena As CenaPrzedKorekta from dok_MagWart) " +
	                                    "CENAMAG ON CENAMAG.mw_SeriaId = WARTKOR.mw_SeriaId AND CENAMAG.mw_PozId = POZ_KORYGOWANA.ob_Id where WARTKOR.mw_PozId in " +
	                                    "(select POZKOREKTY.ob_Id from dok__Dokument inner join dok_Pozycja POZKOREKTY on POZKOREKTY.ob_DokHanId = dok_Id " +
	                                    "where dok_Typ = 5 and POZKOREKTY.ob_CenaNetto <> 0) " +
	                                    "AND " +
	                                    "(dok_DataWyst BETWEEN '#DATA_OD#' AND '#DATA_DO#') " +
	                                    "and " +
	                                    "(#MAGAZYN# = -1 OR dok_MagId = #MAGAZYN#) " +
	                                    "AND " +
		                                    "(#KATEGORIA# = -1 OR #KATEGORIA# = dok_KatId OR (dok_KatId is null and #KATEGORIA# = 0)) group by dok_NrPelny,dok_NrPelnyOryg,adr_Nazwa,dok_DataWyst,dok_Id  ");            
            // The grid pairs each token with a control, so each token must match its text in the
            // query exactly. The date tokens sit inside quotes in the SQL, while the combo tokens
            // are compared as bare numbers.
            zestawienieGrid.AddToControlsHashtable(cbKategoria, "#KATEGORIA#");
            zestawienieGrid.AddToControlsHashtable(cbMagazyn, "#MAGAZYN#");            
            zestawienieGrid.AddToControlsHashtable(dtDataOd, "#DATA_OD#");
            zestawienieGrid.AddToControlsHashtable(dtDataDo, "#DATA_DO#");
            
            zestawienieGrid.m_bEnableCopy = true;
            zestawienieGrid.m_bEnableFilter = true;
            zestawienieGrid.m_bEnableSearch = true;
            zestawienieGrid.m_bEnableMenu = true;
            zestawienieGrid.m_bEnablePrint = true;
            zestawienieGrid.m_bEnableInfo = true;            
            // All feature flags are set before Initialize is called.
            zestawienieGrid.Initialize();

        }

        /// <summary>
        /// Runs the base step first, then fills the warehouse and category combos from the
        /// database.
        /// </summary>
        protected override void LoadDynamicConrolsWithSqlConn()
        {
            base.LoadDynamicConrolsWithSqlConn();
            cbMagazyn.Fill();
            cbKategoria.Fill();           
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Columns are formatted after the refresh because they only exist once the query returns.
        /// Any exception ends the handler with its message shown.
        /// </summary>
        private void btnWylicz_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs the query on the form's current connection with the values now held by the
                // four bound controls.
                zestawienieGrid.RefreshGrid(_sqlConn);
                zestawienieGrid.SetCurrencyColumn("Korekta wartości magazynu");
                zestawienieGrid.SetCurrencyColumn("Korekta kosztu sprzedaży");
                // dok_Id is hidden rather than dropped because the double-click handler reads it
                // from the selected row.
                zestawienieGrid.Columns["dok_Id"].Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Wylicz", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Every exception is caught and ignored, so a failed read or a failing dialog shows
        /// nothing to the user.
        /// </summary>
        private void zestawienieGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // GetSelectedValue returns an object that is cast straight to int, so dok_Id must
                // be an integer column in the result.
                int nIdKorekty = (int)zestawienieGrid.GetSelectedValue("dok_Id");
                SzczegolyForm form = new SzczegolyForm();
                form.SetConnection(_sqlConn);
                // Must be set before ShowDialog, because SzczegolyForm builds its query from this
                // id in its Load handler, which runs when the dialog is shown.
                form.m_nIdKorekty = nIdKorekty;
                // The document number becomes the dialog title, and the detail form also copies it
                // into its grid title.
                form.Text = zestawienieGrid.GetSelectedValue("Dokument").ToString();
                form.ShowDialog();
                // ShowDialog does not dispose the form when it closes, so the form is disposed
                // here after the dialog returns.
                form.Dispose();
            }
            catch (Exception) { }
        }
    }
}
