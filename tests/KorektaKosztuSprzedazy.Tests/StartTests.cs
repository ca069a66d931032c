/*
 * Checks what Form1 does on a first start with no remembered settings, where a demo prompt opens
 * and its answer decides the rest. Answering No leaves the program in demo mode with both date
 * pickers disabled and fixed to December 2010, and btnClose disposes the form. Answering Yes opens
 * a license window; a wrong number is rejected with a message and demo mode stays on.
 */
using System;
using System.Windows.Forms;
using Telvotia;
using Telvotia.Controls;
using Xunit;

namespace KorektaKosztuSprzedazy.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_w_trybie_demo_blokuje_daty_a_Zakoncz_zamyka()
        {
            string strPytanie = null;
            // This single action replaces Uruchom's default No answer and also keeps the prompt
            // text for the check below.
            Form1 form = Okna.Uruchom(false, f => { strPytanie = Okna.Tekst(f); f.DialogResult = DialogResult.No; });

            Assert.StartsWith("Program niezarejestrowany.", strPytanie);
            Assert.True(TworApplication.getInstance().IsDemo());
            Assert.Equal("Korekty kosztów sprzedaży 1.00", form.Text);
            TworDateTimePicker dtDataOd = Okna.Znajdz<TworDateTimePicker>(form, "dtDataOd");
            TworDateTimePicker dtDataDo = Okna.Znajdz<TworDateTimePicker>(form, "dtDataDo");
            Assert.False(dtDataOd.Enabled);
            Assert.False(dtDataDo.Enabled);
            Assert.Equal(new DateTime(2010, 12, 1), dtDataOd.Value.Date);
            Assert.Equal(new DateTime(2010, 12, 31), dtDataDo.Value.Date);
            Assert.Equal("(brak)", Okna.Znajdz<TworLabel>(form, "tworLabel4").Text);

            Okna.Znajdz<Button>(form, "btnClose").PerformClick();
            // Clicking btnClose is expected to dispose the form, not just hide it.
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void Zly_numer_licencji_jest_odrzucony()
        {
            string strOpis = null, strBlad = null;
            // The three actions answer three windows in the order they open: the demo prompt with
            // Yes, the license entry window, then the error message box.
            Form1 form = Okna.Uruchom(false,
                f => f.DialogResult = DialogResult.Yes,
                f =>
                {
                    strOpis = Okna.Znajdz<Label>(f, "lblOpis").Text;
                    Okna.Znajdz<TextBox>(f, "txtTekst").Text = "0123-4567-89AB";
                    Okna.Znajdz<Button>(f, "btnOK").PerformClick();
                },
                f => { strBlad = Okna.Tekst(f); f.DialogResult = DialogResult.OK; });

            Assert.Contains("0011000021", strOpis);
            Assert.Contains("www.producent.example", strOpis);
            Assert.StartsWith("Nieprawidłowy numer licencji", strBlad);
            Assert.True(TworApplication.getInstance().IsDemo());
            Assert.False(Okna.Znajdz<TworDateTimePicker>(form, "dtDataOd").Enabled);
            form.Close();
        }
    }
}
