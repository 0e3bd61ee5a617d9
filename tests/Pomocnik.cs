using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Grafy;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Odpovídá na modální dialogy, které program otevře, a ovládá myší plátno grafu tak jako uživatel.
/// </summary>
static class Pomocnik
{
    /// <summary>
    /// Provede akci a na modální dialogy, které při ní program otevře, postupně použije dané odpovědi.
    /// Vrátí titulky dialogů v pořadí, v jakém se objevily.
    /// </summary>
    public static List<string> Odpovez(Action akce, params Action<Form>[] odpovedi)
    {
        List<string> titulky = new List<string>();
        Queue<Action<Form>> fronta = new Queue<Action<Form>>(odpovedi);
        Form posledni = null;
        using (Timer casovac = new Timer { Interval = 50 })
        {
            casovac.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == posledni)
                    return;
                posledni = dialog;
                if (dialog != null && fronta.Count > 0)
                {
                    titulky.Add(dialog.Text);
                    Action<Form> odpoved = fronta.Dequeue();
                    dialog.BeginInvoke((Action)(() => odpoved(dialog)));
                }
            };
            casovac.Start();
            akce();
        }
        Assert.Empty(fronta);
        return titulky;
    }

    /// <summary>Zavře dialog s daným výsledkem, jako by uživatel stiskl příslušné tlačítko.</summary>
    public static Action<Form> Vysledek(DialogResult vysledek)
    {
        return f => f.DialogResult = vysledek;
    }

    public static readonly Action<Form> Ok = Vysledek(DialogResult.OK);

    /// <summary>Vyplní pole dialogu (jméno ovládacího prvku, text, ...) a potvrdí jej.</summary>
    public static Action<Form> Vypln(params string[] poleAHodnoty)
    {
        return f =>
        {
            for (int i = 0; i < poleAHodnoty.Length; i += 2)
                f.Controls[poleAHodnoty[i]].Text = poleAHodnoty[i + 1];
            f.DialogResult = DialogResult.OK;
        };
    }

    /// <summary>Zadá cestu do souborového dialogu Mono a potvrdí ji.</summary>
    public static Action<Form> Soubor(string cesta)
    {
        return f =>
        {
            f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = cesta;
            f.Controls.OfType<Button>().ElementAt(1).PerformClick();
        };
    }

    /// <summary>Soukromé pole objektu programu, které test potřebuje přečíst.</summary>
    public static T Pole<T>(object objekt, string nazev)
    {
        return (T)objekt.GetType().GetField(nazev, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objekt);
    }

    public static GrafDP Graf(GrafForm grafForm)
    {
        return Pole<GuiGraf>(grafForm, "guiGraf").Graf;
    }

    public static T Prvek<T>(Control rodic, string nazev) where T : Control
    {
        return (T)rodic.Controls.Find(nazev, true).Single();
    }

    /// <summary>Klikne v hlavní nabídce na položku zadanou cestou textů, např. "Soubor", "Nový graf...".</summary>
    public static void Nabidka(MainForm mainForm, params string[] cesta)
    {
        PolozkaNabidky(mainForm, cesta).PerformClick();
    }

    public static ToolStripMenuItem PolozkaNabidky(MainForm mainForm, params string[] cesta)
    {
        ToolStripItemCollection polozky = mainForm.MainMenuStrip.Items;
        ToolStripMenuItem polozka = null;
        foreach (string text in cesta)
        {
            polozka = polozky.OfType<ToolStripMenuItem>().Single(p => p.Text.Replace("&", "") == text);
            polozky = polozka.DropDownItems;
        }
        return polozka;
    }

    /// <summary>Vyvolá na ovládacím prvku událost (MouseMove, MouseClick, KeyDown, ...) tak, jako by přišla od uživatele.</summary>
    public static void Udalost(Control prvek, string udalost, EventArgs e)
    {
        typeof(Control).GetMethod("On" + udalost, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(prvek, new object[] { e });
    }

    /// <summary>Vyvolá na plátně grafu událost myši (MouseMove, MouseDown, MouseUp).</summary>
    public static void Mys(GrafForm grafForm, string udalost, double x, double y, MouseButtons tlacitko = MouseButtons.Left)
    {
        Udalost(grafForm.Controls.OfType<DbPanel>().Single(), udalost, new MouseEventArgs(tlacitko, 1, (int)x, (int)y, 0));
    }

    /// <summary>Najede myší na bod a klikne.</summary>
    public static void Klik(GrafForm grafForm, double x, double y, MouseButtons tlacitko = MouseButtons.Left)
    {
        Mys(grafForm, "MouseMove", x, y, MouseButtons.None);
        Mys(grafForm, "MouseDown", x, y, tlacitko);
        Mys(grafForm, "MouseUp", x, y, tlacitko);
    }

    /// <summary>Táhne myší z jednoho bodu do druhého.</summary>
    public static void Tahni(GrafForm grafForm, double x1, double y1, double x2, double y2)
    {
        Mys(grafForm, "MouseMove", x1, y1, MouseButtons.None);
        Mys(grafForm, "MouseDown", x1, y1);
        Mys(grafForm, "MouseMove", (x1 + x2) / 2, (y1 + y2) / 2, MouseButtons.Left);
        Mys(grafForm, "MouseMove", x2, y2, MouseButtons.Left);
        Mys(grafForm, "MouseUp", x2, y2);
    }

    /// <summary>Otevře nový graf v okně GrafForm s výchozím nastavením hlavního okna.</summary>
    public static GrafForm NovyGraf(bool orientovany = false)
    {
        using (MainForm mainForm = new MainForm())
        {
            GrafForm grafForm = new GrafForm("Test", 800, 600, orientovany, Pole<GrafickeInformaceGrafu>(mainForm, "gif"), 5, true, true,
                Cursors.Hand, Cursors.Cross, Cursors.No);
            grafForm.Show();
            ZastavNapoveduPoZavreni(grafForm);
            return grafForm;
        }
    }

    /// <summary>
    /// Po zrušení okna zastaví časovač bublinkové nápovědy plátna, aby nesahal na zrušené plátno.
    /// </summary>
    public static GrafForm ZastavNapoveduPoZavreni(GrafForm grafForm)
    {
        grafForm.Disposed += (s, e) => Pole<Timer>(Pole<GuiGraf>(grafForm, "guiGraf"), "casovac").Stop();
        return grafForm;
    }

    /// <summary>Přidá vrcholy nástrojem pro vrcholy, každý potvrzený v dialogu se zadaným názvem.</summary>
    public static void PridejVrcholy(GrafForm grafForm, params object[] nazvyABody)
    {
        grafForm.NastavPracovniNastroj(PracovniNastroj.EditaceVrcholu);
        for (int i = 0; i < nazvyABody.Length; i += 3)
            Odpovez(() => Klik(grafForm, (int)nazvyABody[i + 1], (int)nazvyABody[i + 2]), Vypln("nazevTextBox", (string)nazvyABody[i]));
    }

    /// <summary>Přidá hranu tažením nástrojem pro hrany a v dialogu zadá její ohodnocení.</summary>
    public static void PridejHranu(GrafForm grafForm, int x1, int y1, int x2, int y2, string ohodnoceni)
    {
        grafForm.NastavPracovniNastroj(PracovniNastroj.EditaceHran);
        Odpovez(() => Tahni(grafForm, x1, y1, x2, y2), Vypln("ohodnoceniTextBox", ohodnoceni));
    }
}
