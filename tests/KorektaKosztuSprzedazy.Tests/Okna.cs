using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KorektaKosztuSprzedazy.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: modal windows are answered from a timer while
    /// their own message loop runs.
    /// </summary>
    static class Okna
    {
        public const string Polaczenie = "Server=127.0.0.1;Port=3307;Database=erp;User ID=korekta;Password=korekta";

        /// <summary>
        /// Each action in turn gets the next modal window that opens.
        /// </summary>
        public static void Odpowiedz(params Action<Form>[] akcje)
        {
            Queue<Action<Form>> kolejka = new Queue<Action<Form>>(akcje);
            HashSet<Form> obsluzone = new HashSet<Form>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !obsluzone.Contains(f));
                if (okno == null)
                    return;
                obsluzone.Add(okno);
                if (kolejka.Count == 1)
                    timer.Stop();
                kolejka.Dequeue()(okno);
            };
            timer.Start();
        }

        public static string Tekst(Form messageBox)
        {
            return (string)messageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(messageBox);
        }

        public static T Znajdz<T>(Control okno, string strNazwa) where T : Control
        {
            return (T)okno.Controls.Find(strNazwa, true)[0];
        }

        /// <summary>
        /// Starts Form1 the way Program does, after forgetting what it remembered unless bPamietaj; the
        /// demo prompt and what follows get the given answers, or No.
        /// </summary>
        public static Form1 Uruchom(bool bPamietaj = false, params Action<Form>[] odpowiedzi)
        {
            if (!bPamietaj)
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Korekty kosztów sprzedaży", false);
            Form1 form = new Form1();
            Odpowiedz(odpowiedzi.Length > 0 ? odpowiedzi : new Action<Form>[] { f => f.DialogResult = DialogResult.No });
            form.Show();
            return form;
        }

        /// <summary>
        /// Clicks the Połączenie link and fills in its dialog; further actions answer what follows.
        /// </summary>
        public static void Polacz(Form1 form, string strPolaczenie, params Action<Form>[] dalej)
        {
            Odpowiedz(new Action<Form>[] { dlg =>
            {
                ComboBox cbProvider = Znajdz<ComboBox>(dlg, "cbProvider");
                cbProvider.SelectedItem = "MySqlConnector";
                Znajdz<TextBox>(dlg, "txtConnectionString").Text = strPolaczenie;
                Znajdz<Button>(dlg, "btnOK").PerformClick();
            } }.Concat(dalej).ToArray());
            LinkLabel link = Znajdz<LinkLabel>(form, "linkLabel1");
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }
    }
}
