using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TALTAREL.Tests
{
    /// <summary>
    /// Obsługa okien modalnych w testach: co 100 ms przegląda otwarte okna wątku testu.
    /// Okno licencji (form_name) -> "Rezygnacja"; MessageBox -> tekst do komunikaty i klik
    /// przycisku odpowiedz (None: pierwszy przycisk); okno o typie z gdy() -> jego akcja (raz).
    /// </summary>
    public class okna : IDisposable
    {
        public static okna akt;
        public readonly List<string> komunikaty = new List<string>();
        public DialogResult odpowiedz = DialogResult.None;
        public readonly List<Exception> bledy = new List<Exception>();
        private readonly Dictionary<string, Action<Form>> akcje = new Dictionary<string, Action<Form>>();
        private readonly HashSet<Form> obsluzone = new HashSet<Form>();
        private readonly Timer timer = new Timer();

        public okna()
        {
            akt = this;
            timer.Interval = 100;
            timer.Tick += tick;
            timer.Start();
        }

        public void gdy(string typ, Action<Form> akcja)
        {
            akcje[typ] = akcja;
        }

        private void tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.IsDisposed || !f.Visible || f.InvokeRequired || obsluzone.Contains(f))
                    continue;
                string typ = f.GetType().Name;
                Action<Form> akcja;
                if (akcje.TryGetValue(typ, out akcja))
                {
                    obsluzone.Add(f);
                    akcje.Remove(typ);
                    // poza obsługą timera: akcja może otworzyć kolejne okno modalne
                    f.BeginInvoke(new Action(() =>
                    {
                        try { akcja(f); }
                        catch (Exception ex) { bledy.Add(ex); f.Close(); }
                    }));
                }
                else if (typ == "MessageBoxForm")
                {
                    obsluzone.Add(f);
                    komunikaty.Add((string)program.pole<string>(f, "msgbox_text"));
                    Button[] bt = program.pole<Button[]>(f, "buttons");
                    Button b = bt.FirstOrDefault(x => x != null && x.DialogResult == odpowiedz) ?? bt.First(x => x != null);
                    b.PerformClick();
                }
                else if (typ == "form_name")
                {
                    obsluzone.Add(f);
                    program.pole<Button>(f, "bt_end").PerformClick();
                }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            if (akt == this) akt = null;
            if (bledy.Count > 0) throw new Exception("Błąd w akcji okna", bledy[0]);
        }
    }
}
