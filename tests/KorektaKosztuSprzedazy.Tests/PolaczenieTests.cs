/*
 * Checks the connection flow end to end: each test starts Form1 with its remembered settings
 * cleared, answers the connection dialog through Okna.Polacz, then reads the warehouse and
 * category combos and the label tworLabel4 to see what the form loaded. A working connection fills
 * both combos from the database and shows host and database. A rejected one shows the server's
 * error and leaves the form empty. A connection plus a combo choice must survive closing and
 * reopening the form with remembered settings kept.
 */
using System.Linq;
using System.Windows.Forms;
using Telvotia;
using Telvotia.Controls;
using Xunit;

namespace KorektaKosztuSprzedazy.Tests
{
    public class PolaczenieTests
    {
        /// <summary>
        /// Turns each item into "Caption=Value", so one array compare checks both texts and keys,
        /// e.g. "(wszystkie)=-1".
        /// </summary>
        private static string[] Pozycje(ComboBox cb)
        {
            return cb.Items.Cast<ControlItem>().Select(i => i.Caption + "=" + i.Value).ToArray();
        }

        [Fact]
        public void Polaczenie_wypelnia_combo_z_bazy()
        {
            Form1 form = Okna.Uruchom();
            Okna.Polacz(form, Okna.Polaczenie);

            Assert.Equal(new[] { "(wszystkie)=-1", "Magazyn główny=1", "Magazyn pomocniczy=2" },
                         Pozycje(Okna.Znajdz<MagazynComboBox>(form, "cbMagazyn")));
            KategoriaComboBox cbKategoria = Okna.Znajdz<KategoriaComboBox>(form, "cbKategoria");
            Assert.Equal(new[] { "(wszystkie)=-1", "(brak kategorii)=0", "Zakup towarów=1", "Zakup materiałów=2" }, Pozycje(cbKategoria));
            Assert.Equal(0, cbKategoria.SelectedIndex);
            Assert.Equal("127.0.0.1 / erp", Okna.Znajdz<TworLabel>(form, "tworLabel4").Text);
            form.Close();
        }

        [Fact]
        public void Zle_haslo_pokazuje_blad_i_zostawia_brak()
        {
            string strBlad = null;
            Form1 form = Okna.Uruchom();
            // The extra action answers the message box that follows the failed connect; Okna.Tekst
            // reads its text from a private field.
            Okna.Polacz(form, Okna.Polaczenie.Replace("Password=korekta", "Password=zle"),
                        f => { strBlad = Okna.Tekst(f); f.DialogResult = DialogResult.OK; });

            Assert.Contains("Access denied", strBlad);
            Assert.Equal("(brak)", Okna.Znajdz<TworLabel>(form, "tworLabel4").Text);
            Assert.Empty(Okna.Znajdz<MagazynComboBox>(form, "cbMagazyn").Items);
            form.Close();
        }

        [Fact]
        public void Polaczenie_i_wybor_przetrwaja_ponowne_uruchomienie()
        {
            Form1 form = Okna.Uruchom();
            Okna.Polacz(form, Okna.Polaczenie);
            Okna.Znajdz<MagazynComboBox>(form, "cbMagazyn").SelectedIndex = 2;
            form.Close();

            // Passing true skips deleting the registry key, so the form must restore what the
            // first run saved.
            form = Okna.Uruchom(true);
            Assert.Equal("127.0.0.1 / erp", Okna.Znajdz<TworLabel>(form, "tworLabel4").Text);
            Assert.Equal("Magazyn pomocniczy", ((ControlItem)Okna.Znajdz<MagazynComboBox>(form, "cbMagazyn").SelectedItem).Caption);
            Assert.Equal(0, Okna.Znajdz<KategoriaComboBox>(form, "cbKategoria").SelectedIndex);
            form.Close();
        }
    }
}
