/*
 * Renders and edits a graph on a double-buffered WinForms panel with GDI+, turning mouse input
 * into vertex and edge edits according to the selected tool. The whole scene is drawn into a
 * canvas-sized bitmap that becomes the panel's background. A texture brush and a pen made from
 * that bitmap erase any region by painting the background back over it. Transient overlays go into
 * a frame buffer the size of the visible region and are blitted onto the panel; these are
 * highlights, curve handles, the selection rectangle, the edge being dragged out and the info
 * bubble. The mouse handlers share the selection array, the item under the cursor, the drag flag
 * and one multipurpose previous-cursor point, so each erase must run before the draw that follows
 * it and before those fields change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using KnihovnaTrid;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Grafy
{
    /// <summary>
    /// GuiGraf projekující graf pomocí GDI+.
    /// </summary>
    class GuiGrafGdi : GuiGraf
    {
        /// <summary>
        /// Zoom platna(pracovní plochy).
        /// </summary>
        public override float Priblizeni
        {
            get
            {
                return priblizeni;
            }
            set
            {
                priblizeni = value;
                // The scaled canvas size is the base size times the zoom, so 800×600 at zoom 1.5
                // gives 1200×900.
                rozmeryPlatnaPriblizeni = rozmeryPlatna * priblizeni;
                // The panel size is truncated to whole pixels, so a scaled width of 1200.9 becomes
                // 1200.
                platnoDbPanel.Width = (int)rozmeryPlatnaPriblizeni.X;
                platnoDbPanel.Height = (int)rozmeryPlatnaPriblizeni.Y;
                // Bounding boxes depend on the zoom, so they are recomputed before the redraw and
                // before later hit testing uses them.
                prepocitejHranicniObalky();
                prekresliGraf();
            }
        }

        /// <summary>
        /// Rozměry pracovní plochy programu. Pokud se graf nevejde, bude posunut.
        /// </summary>
        public override Bod RozmeryPlochy
        {
            get
            {
                return rozmeryPlatna;
            }
            set
            {
                rozmeryPlatna = value;
                // Same derivation as in Priblizeni: the panel follows the new base size multiplied
                // by the current zoom.
                rozmeryPlatnaPriblizeni = rozmeryPlatna * priblizeni;
                platnoDbPanel.Width = (int)rozmeryPlatnaPriblizeni.X;
                platnoDbPanel.Height = (int)rozmeryPlatnaPriblizeni.Y;

                // When zmensiGrafPokudJeNutne returns true, every item is shifted by the offset
                // dejMoznyPosun allows for half the new size. Otherwise the stored shift limits
                // are dropped.
                if (zmensiGrafPokudJeNutne(polozky))
                {
                    Bod posun = dejMoznyPosun(rozmeryPlatna / 2);
                    foreach (PolozkaGuiGraf p in polozky)
                    {
                        p.PosunPolozku(posun);
                    }
                }
                else
                    bodyPosun = null;

                //orientovaný graf
                if (graf.OrientovanyGraf)
                {
                    // Arrow heads on all three edge pens show direction; they must be set before
                    // prekresliGraf below so that the redraw uses them.
                    gif.HranaPen.EndCap = LineCap.ArrowAnchor;
                    gif.ZvyraznenaHranaPen.EndCap = LineCap.ArrowAnchor;
                    gif.AlgoritmusHranaPen.EndCap = LineCap.ArrowAnchor;
                }
                else
                {
                    // Undirected graphs draw plain line ends on the normal, highlighted and
                    // algorithm edge pens.
                    gif.HranaPen.EndCap = LineCap.NoAnchor;
                    gif.ZvyraznenaHranaPen.EndCap = LineCap.NoAnchor;
                    gif.AlgoritmusHranaPen.EndCap = LineCap.NoAnchor;
                }

                // The cached shift limits are cleared in both branches, so the next move
                // recomputes them for the new size.
                bodyPosun = null;
                prekresliGraf();
                // Listeners hear of the change only after the redraw has finished.
                onZmenaGrafu(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Obrázek zachycující aktuální podobu GuiGrafu.
        /// </summary>
        public override Bitmap ObrazekGrafu
        {
            get
            {
                // Returns a copy because the background bitmap is disposed and replaced on full
                // redraws, and the caller must not keep that instance.
                return (Bitmap)pozadiPlatnoBitmap.Clone();
            }
        }

        /// <summary>
        /// Vybraný pracovní nástroj editoru.
        /// </summary>
        public override PracovniNastroj PracovniNastroj
        {
            get
            {
                return pracovniNastroj;
            }
            set
            {
                //odznačení hrany při deselekci editace hrany
                if (pracovniNastroj == PracovniNastroj.EditaceHran && oznacenePolozky.Length == 1)
                {
                    // Leaving edge editing with one edge selected first erases its curve rays and
                    // handles. This must happen while the edge is still selected, because the
                    // erase reads it from the selection.
                    invalidujPodrobnouHranuDoFrameBufferu();
                    oznacenePolozky = new PolozkaGuiGraf[] { };
                    vykresliFrameBuffer();
                }

                // The new tool is stored before the cursor switch; a tool not listed in the switch
                // keeps the current cursor.
                pracovniNastroj = value;
                switch (pracovniNastroj)
                {
                    case PracovniNastroj.None:
                        platnoDbPanel.Cursor = Cursors.Default;
                        break;
                    case PracovniNastroj.EditaceHran:
                        platnoDbPanel.Cursor = hranyCursor;
                        break;
                    case PracovniNastroj.EditaceVrcholu:
                        platnoDbPanel.Cursor = vrcholyCursor;
                        break;
                    case PracovniNastroj.Guma:
                        platnoDbPanel.Cursor = gumaCursor;
                        break;
                }

                //odznačení vybraných položek
                if (oznacenePolozky.Length > 0)
                {
                    // Any remaining selection is erased from the overlay and cleared, so no tool
                    // starts with items picked under another tool.
                    invalidujPolozkyDoFrameBufferu();
                    oznacenePolozky = new PolozkaGuiGraf[] { };
                    vykresliFrameBuffer();
                }
            }
        }

        /// <summary>
        /// Pen used to erase lines. Every redraw replaces it with a pen built from the background
        /// texture, so this white pen is only in use before the first redraw.
        /// </summary>
        Pen pozadiPen = new Pen(Color.White, 1);
        /// <summary>
        /// Dotted black pen (dash style set in the constructor) for the selection rectangle and the
        /// rays to the curve handles.
        /// </summary>
        Pen vyberPen = new Pen(Color.Black, 1);
        /// <summary>
        /// Full-size image of the canvas at the current zoom, drawn by prekresliGrafBezPolozek and
        /// usually set as the panel background.
        /// </summary>
        Bitmap pozadiPlatnoBitmap;
        /// <summary>
        /// Texture made from the background bitmap; filling a region with it paints the background
        /// back there, which is how every overlay is erased.
        /// </summary>
        TextureBrush pozadiStetec;
        /// <summary>
        /// True from a mouse-down that starts a drag or rubber band until the next mouse-up.
        /// </summary>
        bool tazeniMysi;
        DbPanel platnoDbPanel;

        /// <summary>
        /// Overlay bitmap covering only the visible part of the panel; when it is null,
        /// nastavFrameBuffer must recreate it before anything is drawn.
        /// </summary>
        Bitmap frameBufferBmp;
        /// <summary>
        /// Graphics for the frame buffer, translated so that callers draw in canvas coordinates.
        /// </summary>
        Graphics frameBufferGraphics;
        /// <summary>
        /// Visible panel region the frame buffer was created for, also used as the destination when
        /// the buffer is blitted.
        /// </summary>
        Rectangle viditelnaOblast;

        /// <summary>
        /// Fixed corner of the rubber-band rectangle. It is null when no rectangle is being
        /// dragged, which is how the None tool tells selecting from moving.
        /// </summary>
        Bod prvniBodVyberu;
        /// <summary>
        /// Shared by several gestures: the last corner of the rubber band, the end of the edge
        /// being dragged out, the previous cursor while moving items, and the top-left corner of
        /// the info bubble. Null means nothing from those gestures is remembered.
        /// </summary>
        Bod predchoziPolohaKurzoru;
        /// <summary>
        /// Width and height of the last drawn info bubble, used to erase exactly that area.
        /// </summary>
        Bod velikostInvalidaceInfo;

        /// <summary>
        /// Counters for the default names of new vertices and edges; they advance even when the
        /// dialog is cancelled.
        /// </summary>
        int vrcholCislo;
        int hranaCislo;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="rodicForm">Form, na kterém je GuiGraf zobrazen. Form musí mít automaticky generované scrollbary.</param>
        /// <param name="graf">Datový graf.</param>
        /// <param name="sirka">Šířka pracovní plochy.</param>
        /// <param name="vyska">Výška pracovní plochy.</param>
        /// <param name="gif">Grafické informace grafu.</param>
        /// <param name="magnetismus">Velikost magnetické oblasti vrcholu.</param>
        /// <param name="popisky">Značí, zda budou zobrazovány popisky u hran a vrcholů.</param>
        /// <param name="zobrazitOhodnoceni">Značí, zda budou zobrazovány ohodnocení hran..</param>
        public GuiGrafGdi(Form rodicForm, GrafDP graf, double sirka, double vyska, GrafickeInformaceGrafu gif, float magnetismus, bool popisky, bool zobrazitOhodnoceni)
        {
            // Stores the settings; the scaled size is taken with whatever value the zoom field
            // holds at this point.
            this.rodicForm = rodicForm;
            this.graf = graf;
            rozmeryPlatna = new Bod(sirka, vyska);
            rozmeryPlatnaPriblizeni = rozmeryPlatna * priblizeni;
            // The end caps below are set on the result of Clone, not on the gif argument itself.
            this.gif = (GrafickeInformaceGrafu)gif.Clone();
            this.popisky = popisky;
            this.zobrazitOhodnoceniHran = zobrazitOhodnoceni;
            this.magnetismus = magnetismus;

            // Both selections start as empty arrays because the handlers read Length and index
            // them without null checks.
            oznacenePolozky = new PolozkaGuiGraf[] { };
            oznacenePolozkyAlgoritmus = new PolozkaGuiGraf[] { };

            // Makes vyberPen dotted for the selection rectangle and the curve rays.
            vyberPen.DashStyle = DashStyle.Dot;
            //orientovaný graf
            if (graf.OrientovanyGraf)
            {
                this.gif.HranaPen.EndCap = LineCap.ArrowAnchor;
                this.gif.ZvyraznenaHranaPen.EndCap = LineCap.ArrowAnchor;
                this.gif.AlgoritmusHranaPen.EndCap = LineCap.ArrowAnchor;
            }
            else
            {
                this.gif.HranaPen.EndCap = LineCap.NoAnchor;
                this.gif.ZvyraznenaHranaPen.EndCap = LineCap.NoAnchor;
                this.gif.AlgoritmusHranaPen.EndCap = LineCap.NoAnchor;
            }

            // The timer delays the info bubble: hovering an item starts it, and the first tick,
            // one second later, stops it and shows the bubble.
            casovac.Interval = 1000;
            casovac.Tick += casovacOnTick;

            //Platno vytvořeno jako DbPanel, jelikož klasický Panel blikal.
            platnoDbPanel = new DbPanel();
            // The panel starts at the unscaled size; the second constructor resizes it through
            // Priblizeni.
            platnoDbPanel.Width = (int)sirka;
            platnoDbPanel.Height = (int)vyska;
            platnoDbPanel.BackColor = Color.White;
            // The panel's mouse events drive all editing and hover feedback.
            platnoDbPanel.MouseMove += platnoOnMouseMove;
            platnoDbPanel.MouseDown += platnoOnMouseDown;
            platnoDbPanel.MouseUp += platnoOnMouseUp;
            this.rodicForm.Controls.Add(platnoDbPanel);

            // Scrolling or resizing the form changes the visible region that the frame buffer
            // depends on.
            this.rodicForm.Scroll += rodicFormOnScroll;
            this.rodicForm.Resize += rodicFormOnResize;

            // Maps each model object to its GUI item.
            prvkyGrafuPolozkyGuiGraf = new Dictionary<object, PolozkaGuiGraf>();
        }

        /// <summary>
        /// Konstruktor, který vytvoří graf ze zadaných dat
        /// </summary>
        /// <param name="rodicForm">Form, na kterém je GuiGraf zobrazen. Form musí mít automaticky generované scrollbary.</param>
        /// <param name="graf">Datový graf.</param>
        /// <param name="sirka">Šířka pracovní plochy.</param>
        /// <param name="vyska">Výška pracovní plochy.</param>
        /// <param name="gif">Grafické informace grafu.</param>
        /// <param name="magnetismus">Velikost magnetické oblasti vrcholu.</param>
        /// <param name="popisky">Značí, zda budou zobrazovány popisky u hran a vrcholů.</param>
        /// <param name="zobrazitOhodnoceni">Značí, zda budou zobrazovány ohodnocení hran..</param>
        /// <param name="priblizeni">Zoom platna (pracovní plochy).</param>
        /// <param name="polozky">Datová reprezentace grafu v grafickém rozhraní.</param>
        public GuiGrafGdi(Form rodicForm, GrafDP graf, double sirka, double vyska, GrafickeInformaceGrafu gif, float magnetismus, bool popisky, bool zobrazitOhodnoceni, float priblizeni, PolozkaGuiGraf[] polozky)
           : this(rodicForm, graf, sirka, vyska, gif, magnetismus, popisky, zobrazitOhodnoceni)
        {
            this.popisky = popisky;
            // The zoom goes through the property so the panel is resized and redrawn. The items
            // are assigned only afterwards, so the loop below gives them bounding boxes and a
            // final redraw shows them.
            this.Priblizeni = priblizeni;
            this.polozky = polozky;
            // Default-name numbering continues after the existing vertex and edge counts.
            vrcholCislo = graf.PocetVrcholu;
            hranaCislo = graf.PocetHran;

            // Each item's bounding box is computed for the given zoom, and the item is registered
            // under its model object; a repeated model object makes Dictionary.Add throw.
            foreach (PolozkaGuiGraf p in this.polozky)
            {
                //inicializace hraničních obálek
                p.PrepoctiHranicniObalku(priblizeni, gif, magnetismus);

                prvkyGrafuPolozkyGuiGraf.Add(p.Polozka, p);
            }
            // Full redraw with all items present.
            prekresliGraf();
        }

        /// <summary>
        /// Označí všechny položky v GuiGrafu.
        /// </summary>
        public override void OznacVsechnyPolozky()
        {
            // The selection is filled element by element into its own array, so later
            // reassignments of the selection leave polozky untouched.
            oznacenePolozky = new PolozkaGuiGraf[polozky.Length];
            for (int i = 0; i < polozky.Length; i++)
            {
                oznacenePolozky[i] = polozky[i];
            }
            // Highlights are drawn over the current overlay without a full redraw.
            zvyrazniPolozkyDoFrameBufferu();
            vykresliFrameBuffer();
        }

        /// <summary>
        /// Nastaví stav GuiGrafu.
        /// </summary>
        /// <param name="graf">Datový graf.</param>
        /// <param name="polozky">Datová reprezentace grafu v grafickém rozhraní.</param>
        /// <param name="sirka">Šířka pracovní plochy.</param>
        /// <param name="vyska">Výška pracovní plochy.</param>
        /// <param name="gif">Grafické informace grafu.</param>
        public override void NastavStav(GrafDP graf, PolozkaGuiGraf[] polozky, double sirka, double vyska, GrafickeInformaceGrafu gif)
        {
            // The old selection refers to items of the state being replaced, so it is dropped
            // first.
            oznacenePolozky = new PolozkaGuiGraf[] { };
            // The panel is resized only when the size really changes; the existing Bod is updated
            // in place.
            if (rozmeryPlatna.X != sirka || rozmeryPlatna.Y != vyska)
            {
                rozmeryPlatna.X = sirka;
                rozmeryPlatna.Y = vyska;
                rozmeryPlatnaPriblizeni = rozmeryPlatna * priblizeni;
                platnoDbPanel.Width = (int)rozmeryPlatnaPriblizeni.X;
                platnoDbPanel.Height = (int)rozmeryPlatnaPriblizeni.Y;
            }
            this.graf = graf;
            this.polozky = polozky;
            // The new graphic info is used as given, and its edge pens get end caps that match the
            // new graph's orientation.
            this.gif = gif;
            //orientovaný graf
            if (graf.OrientovanyGraf)
            {
                this.gif.HranaPen.EndCap = LineCap.ArrowAnchor;
                this.gif.ZvyraznenaHranaPen.EndCap = LineCap.ArrowAnchor;
                this.gif.AlgoritmusHranaPen.EndCap = LineCap.ArrowAnchor;
            }
            else
            {
                this.gif.HranaPen.EndCap = LineCap.NoAnchor;
                this.gif.ZvyraznenaHranaPen.EndCap = LineCap.NoAnchor;
                this.gif.AlgoritmusHranaPen.EndCap = LineCap.NoAnchor;
            }
            // The lookup is rebuilt from scratch so that no entry of the previous graph remains.
            prvkyGrafuPolozkyGuiGraf.Clear();
            foreach (PolozkaGuiGraf p in polozky)
            {
                // Bounding boxes are recomputed for the current zoom before the redraw.
                p.PrepoctiHranicniObalku(priblizeni, gif, magnetismus);
                prvkyGrafuPolozkyGuiGraf.Add(p.Polozka, p);
            }
            prekresliGraf();
        }

        //Reaguje na pohyb myši
        void platnoOnMouseMove(object sender, MouseEventArgs e)
        {
            // Clamps the cursor into the scaled canvas, from 0 to size minus 1; on a 1200-wide
            // canvas an X of 1250 becomes 1199 and -5 becomes 0.
            Bod polohaKurzoru = new Bod(Math.Max(0, Math.Min(e.X, rozmeryPlatnaPriblizeni.X - 1)), Math.Max(0, Math.Min(e.Y, rozmeryPlatnaPriblizeni.Y - 1)));

            // While dragging, the active tool decides what follows the cursor; otherwise the move
            // only updates hover and handle feedback.
            if (tazeniMysi)
            {
                switch (pracovniNastroj)
                {
                    case PracovniNastroj.EditaceVrcholu:
                        // Erases the vertex and its incident edges at the old place, moves the
                        // vertex, then draws them highlighted. Index 0 is the vertex because
                        // mouse-down put it first.
                        invalidujPolozkyDoFrameBufferu();
                        ((PolozkaVrcholGuiGraf)oznacenePolozky[0]).Poloha = polohaKurzoru;
                        zvyrazniPolozkyDoFrameBufferu();
                        vykresliFrameBuffer();
                        break;
                    case PracovniNastroj.EditaceHran:
                        //posun bodu křivky hrany
                        if (bodEditaceHrany != 0)
                        {
                            // bodEditaceHrany is 1 for the control point near the start vertex, 2
                            // for the one near the end vertex and 0 when no handle is held. Only
                            // the held point moves; the other argument is null.
                            invalidujPodrobnouHranuDoFrameBufferu();
                            if (bodEditaceHrany == 1)
                            {
                                ((PolozkaHranaGuiGraf)oznacenePolozky[0]).NastavKontrolniBody(polohaKurzoru, null);
                            }
                            else
                            {
                                ((PolozkaHranaGuiGraf)oznacenePolozky[0]).NastavKontrolniBody(null, polohaKurzoru);
                            }
                            vykresliPodrobnouHranuDoFrameBufferu();
                        }
                        //vytvoření nové hrany
                        else
                        {
                            // Erases the line to the previous cursor and the old highlights.
                            // polozkaPodMysi then becomes the candidate end vertex, or null over
                            // an edge or empty space.
                            invalidujPridavanouHranuDoFrameBufferu();
                            PolozkaGuiGraf k = dejPolozkuUBodu(polohaKurzoru);
                            if (k is PolozkaVrcholGuiGraf)
                                polozkaPodMysi = k;
                            else
                                polozkaPodMysi = null;
                            // Draws the line from the start vertex to the cursor and remembers the
                            // cursor so the next move can erase the line.
                            vykresliPridavanouHranuDoFrameBufferu(polohaKurzoru);
                        }
                        vykresliFrameBuffer();
                        break;
                    case PracovniNastroj.Guma:
                        // The eraser's rectangle is erased at its previous corner and drawn to the
                        // new one.
                        invalidujObdelnikVyberuDoFrameBufferu();
                        vykresliObdelnikVyberuDoFrameBufferu(polohaKurzoru);
                        vykresliFrameBuffer();
                        break;
                    case PracovniNastroj.None:
                        //označování položek
                        if (prvniBodVyberu != null)
                        {
                            // The old rectangle is erased first. With Shift held, the existing
                            // selection is highlighted again, since the erased outline may cross
                            // highlighted items.
                            invalidujObdelnikVyberuDoFrameBufferu();
                            //zvýrazní označené položky při přidávání do výběru
                            if (Control.ModifierKeys == Keys.Shift)
                                zvyrazniPolozkyDoFrameBufferu();

                            vykresliObdelnikVyberuDoFrameBufferu(polohaKurzoru);
                            vykresliFrameBuffer();
                        }
                        //posouvání položek
                        else
                        {
                            // The movement is the difference from the previous cursor; moving from
                            // (100,80) to (106,77) gives (6,-3).
                            Bod posun = polohaKurzoru - predchoziPolohaKurzoru;
                            predchoziPolohaKurzoru = polohaKurzoru;
                            // Shift limits are prepared for the selection, and the raw offset is
                            // reduced to what dejMoznyPosun allows.
                            nastavBodyPosun(oznacenePolozky);

                            posun = dejMoznyPosun(posun);

                            //povolený posun pro vrcholy
                            invalidujPolozkyDoFrameBufferu();
                            // Vertices move in a first pass and edges in a second, so every vertex
                            // already has its new position when the edges are shifted.
                            foreach (PolozkaGuiGraf p in oznacenePolozky)
                            {
                                if (p is PolozkaVrcholGuiGraf)
                                {
                                    p.PosunPolozku(posun);
                                }
                            }

                            //povolený posun pro hrany
                            foreach (PolozkaGuiGraf p in oznacenePolozky)
                            {
                                if (p is PolozkaHranaGuiGraf)
                                {
                                    p.PosunPolozku(posun);
                                }
                            }

                            // The moved items are drawn only into the frame buffer; the background
                            // still lacks them until mouse-up redraws everything.
                            zvyrazniPolozkyDoFrameBufferu();
                            vykresliFrameBuffer();
                        }
                        break;
                }
            }
            else
            {
                //zvýrazní hranu pro editaci
                if (pracovniNastroj == PracovniNastroj.EditaceHran && oznacenePolozky.Length == 1 && !probihaAlgoritmus)
                {
                    // With one edge selected in edge editing, a plain move only checks whether the
                    // cursor is over one of its two handles.
                    PolozkaHranaGuiGraf hrana = (PolozkaHranaGuiGraf)oznacenePolozky[0];
                    // Handle hit areas are 7×7 squares starting 4 pixels left of and above the
                    // control point, matching the drawn handles. A point at (50,50) is hit by
                    // cursors from (46,46) up to just below (53,53).
                    RectangleF hranicniObalka1 = new RectangleF((float)hrana.BodyKrivka[1].X - 4, (float)hrana.BodyKrivka[1].Y - 4, 7, 7);
                    RectangleF hranicniObalka2 = new RectangleF((float)hrana.BodyKrivka[2].X - 4, (float)hrana.BodyKrivka[2].Y - 4, 7, 7);
                    //ovládací bod křivky u počátečního vrcholu
                    if (hranicniObalka1.Contains(polohaKurzoru.ToPointF()))
                    {
                        // Work is done only when the hovered handle changes. Coming from handle 2,
                        // the edge is redrawn so its yellow handle turns blue again, then handle 1
                        // is painted yellow.
                        if (bodEditaceHrany != 1)
                        {
                            if (bodEditaceHrany == 2)
                                vykresliPodrobnouHranuDoFrameBufferu();
                            zvyrazniManipulacniBodKrivkyDoFrameBufferu(true);
                            vykresliFrameBuffer();
                            bodEditaceHrany = 1;
                        }
                    }
                    //ovládací bod křivky u koncového vrcholu
                    else if (hranicniObalka2.Contains(polohaKurzoru.ToPointF()))
                    {
                        if (bodEditaceHrany != 2)
                        {
                            if (bodEditaceHrany == 1)
                                vykresliPodrobnouHranuDoFrameBufferu();
                            zvyrazniManipulacniBodKrivkyDoFrameBufferu(false);
                            vykresliFrameBuffer();
                            bodEditaceHrany = 2;
                        }
                    }
                    else
                    {
                        // Leaving both handles repaints the edge with blue handles and resets the
                        // state.
                        if (bodEditaceHrany != 0)
                        {
                            vykresliPodrobnouHranuDoFrameBufferu();
                            vykresliFrameBuffer();
                            bodEditaceHrany = 0;
                        }
                    }

                }
                //přemístění položky
                else if (pracovniNastroj == PracovniNastroj.None && 
                    oznacenePolozky.Length == 1 && e.Button == MouseButtons.Left && !probihaAlgoritmus)
                {
                    //přemístění vrcholu i s jeho hranami
                    if (oznacenePolozky[0] is PolozkaVrcholGuiGraf)
                    {
                        // Moving with the left button held and one item selected switches to
                        // dragging. A vertex pulls its incident edges into the selection so that
                        // they follow it.
                        oznacenePolozky = oznacenePolozky.Union(((PolozkaVrcholGuiGraf)oznacenePolozky[0]).IncidentniHrany).ToArray();
                    }
                    //přemístění hrany
                    else
                    {
                        // An edge pulls in its vertices and every edge touching them, because
                        // moving those vertices changes those edges too.
                        PolozkaVrcholGuiGraf[] vrcholyHrany = ((PolozkaHranaGuiGraf)oznacenePolozky[0]).IncidentniVrcholy;
                        oznacenePolozky = oznacenePolozky.Union(vrcholyHrany).ToArray();
                        foreach (PolozkaVrcholGuiGraf v in vrcholyHrany)
                        {
                            oznacenePolozky = oznacenePolozky.Union(v.IncidentniHrany).ToArray();
                        }
                    }
                    predchoziPolohaKurzoru = polohaKurzoru;
                    // Draws the background without the moved items and rebuilds the erase texture
                    // from it, so erasing them while they move uncovers the graph without them.
                    prekresliGrafBezPolozek(oznacenePolozky, false);
                    tazeniMysi = true;
                }
                //zvýraznění položky pod kurzorem
                else
                {
                    // Hover feedback redraws only when the item under the cursor changes.
                    PolozkaGuiGraf p = dejPolozkuUBodu(polohaKurzoru);

                    //zneplatní info okénko
                    if (polozkaPodMysi != p)
                    {
                        // A remembered position means a bubble area may be on screen, so that area
                        // is erased.
                        if (predchoziPolohaKurzoru != null)
                            invalidujInfoDoFrameBufferu();

                        // The timer restarts for each new item, so the bubble appears one second
                        // after the cursor settles on it; over empty space the timer stops.
                        if (p == null)
                            casovac.Stop();
                        else
                            casovac.Start();

                        // Old highlights are erased before polozkaPodMysi changes, because the
                        // erase reads that field.
                        invalidujPolozkyDoFrameBufferu();
                        polozkaPodMysi = p;
                        zvyrazniPolozkyDoFrameBufferu();
                        vykresliFrameBuffer();
                    }
                }
            }

            //pošle souřadnice myši na události OnGrafMouseMove
            onGrafMouseMove(new GrafMouseMoveEventArgs(polohaKurzoru.X / priblizeni, polohaKurzoru.Y / priblizeni));
        }

        //Reaguje na kliknutí myši
        void platnoOnMouseDown(object sender, MouseEventArgs e)
        {
            //Pro případ probíhajícího algoritmu.
            if (!probihaAlgoritmus)
            {
                // Reached only when no algorithm runs; during an algorithm the else branch passes
                // the hovered item to onGrafAlgoritmusMouseDown and nothing is edited.
                Bod polohaKurzoru = new Bod(Math.Max(0, Math.Min(e.X, rozmeryPlatnaPriblizeni.X - 1)), Math.Max(0, Math.Min(e.Y, rozmeryPlatnaPriblizeni.Y - 1)));

                //odstranění bublinkové nápovědy
                if (predchoziPolohaKurzoru != null)
                    invalidujInfoDoFrameBufferu();

                //levé tlačítko myši
                if (e.Button == MouseButtons.Left)
                {
                    switch (pracovniNastroj)
                    {
                        //editace vrcholů
                        case PracovniNastroj.EditaceVrcholu:
                            //kurzor myši je u vrcholu; vrchol i s hranami bude posunován
                            if (polozkaPodMysi is PolozkaVrcholGuiGraf)
                            {
                                // A press on a vertex in vertex editing starts dragging it.
                                tazeniMysi = true;

                                PolozkaHranaGuiGraf[] incidentniHranyVrcholu = ((PolozkaVrcholGuiGraf)polozkaPodMysi).IncidentniHrany;
                                //vrchol nemá hrany
                                if (incidentniHranyVrcholu == null)
                                {
                                    oznacenePolozky = new PolozkaGuiGraf[] { polozkaPodMysi };
                                }
                                //vrchol ma hrany
                                else
                                {
                                    // A null edge array gives a one-item selection. Otherwise, for
                                    // example, three edges give a four-item array with the vertex
                                    // at index 0 and the edges at 1 to 3, the order the move and
                                    // up handlers rely on.
                                    Array.Resize(ref oznacenePolozky, incidentniHranyVrcholu.Length + 1);
                                    incidentniHranyVrcholu.CopyTo(oznacenePolozky, 1);
                                    oznacenePolozky[0] = polozkaPodMysi;
                                }
                                // The background is redrawn without the dragged items so the erase
                                // texture does not contain them. Clearing polozkaPodMysi stops
                                // hover code from treating the vertex as hovered.
                                prekresliGrafBezPolozek(oznacenePolozky, false);
                                polozkaPodMysi = null;
                            }
                            //přidání vrcholu
                            else
                            {
                                // A press on empty space in vertex editing adds a vertex; the
                                // default name uses the counter, which advances even if the dialog
                                // is cancelled.
                                VrcholVlastnostiForm vrcholVlastnostiForm = new VrcholVlastnostiForm(
                                    "Vrchol " + vrcholCislo++, "Přidat vrchol", false);
                                if (vrcholVlastnostiForm.ShowDialog() == DialogResult.OK)
                                {
                                    // The position is stored in model coordinates by dividing by
                                    // the zoom, so a click at (300,200) at zoom 2 puts the vertex
                                    // at (150,100).
                                    pridejPolozku(new PolozkaVrcholGuiGraf(
                                            new VrcholDP(vrcholVlastnostiForm.Nazev, polohaKurzoru / priblizeni),
                                            priblizeni, gif, magnetismus));

                                    prekresliGraf();
                                    onZmenaGrafu( EventArgs.Empty );
                                }
                            }
                            break;

                        //editace hran
                        case PracovniNastroj.EditaceHran:
                            //kurzor myši je u položky
                            if (polozkaPodMysi != null)
                            {
                                //kurzor myši je u vrcholu; bude tažena nová hrana
                                if (polozkaPodMysi is PolozkaVrcholGuiGraf)
                                {
                                    // Starts a new edge from the hovered vertex. Clearing the
                                    // previous cursor means the first move erases no old line.
                                    tazeniMysi = true;
                                    oznacenePolozky = new PolozkaGuiGraf[] { polozkaPodMysi };
                                    predchoziPolohaKurzoru = null;
                                    polozkaPodMysi = null;
                                }
                                //hrana bude editována
                                else
                                {
                                    // Clicking an edge selects it alone and draws its curve rays
                                    // and handles.
                                    oznacenePolozky = new PolozkaGuiGraf[] { polozkaPodMysi };
                                    polozkaPodMysi = null;
                                    vykresliPodrobnouHranuDoFrameBufferu();
                                    vykresliFrameBuffer();
                                }
                            }
                            else if (oznacenePolozky.Length > 0)
                            {
                                //zabrání odznačení hrany v případě, že kurzor myši najel na manipulační body pro editování tvaru křivky
                                if (bodEditaceHrany != 0)
                                {
                                    // A press on a hovered handle starts reshaping. The background
                                    // is redrawn without the edge so the erase texture excludes it
                                    // while it changes.
                                    tazeniMysi = true;
                                    prekresliGrafBezPolozek(oznacenePolozky, false);
                                }
                                //odznačí hranu
                                else
                                {
                                    // A press elsewhere deselects the edge and erases its handles.
                                    invalidujPodrobnouHranuDoFrameBufferu();
                                    oznacenePolozky = new PolozkaGuiGraf[] { };
                                    vykresliFrameBuffer();
                                }
                            }
                            break;

                        //guma
                        case PracovniNastroj.Guma:
                            //smazání vrcholu a hran
                            if (polozkaPodMysi != null)
                            {
                                // Clicking an item with the eraser removes it at once, followed by
                                // a full redraw.
                                odeberPolozku(polozkaPodMysi);
                                prekresliGraf();
                                onZmenaGrafu(EventArgs.Empty);
                            }
                            //výběr položek ke smazání
                            else
                            {
                                // Otherwise any old selection is erased and a rubber band starts
                                // at the press point.
                                if (oznacenePolozky.Length > 0)
                                {
                                    invalidujPolozkyDoFrameBufferu();
                                    oznacenePolozky = new PolozkaGuiGraf[] { };
                                }
                                prvniBodVyberu = polohaKurzoru;
                                tazeniMysi = true;
                            }
                            // Clearing polozkaPodMysi keeps a removed item from being used by
                            // later hover code.
                            polozkaPodMysi = null;
                            break;
                        case PracovniNastroj.None:
                            //označení položek
                            if (polozkaPodMysi == null)
                            {
                                // Without Shift, a press on empty space replaces the selection;
                                // with Shift, the rubber band adds to it.
                                if (oznacenePolozky.Length > 0 && Control.ModifierKeys != Keys.Shift)
                                {
                                    invalidujPolozkyDoFrameBufferu();
                                    oznacenePolozky = new PolozkaGuiGraf[] { };
                                }
                                prvniBodVyberu = polohaKurzoru;
                                tazeniMysi = true;
                            }
                                //označení položky při drženém shiftu (přidání/odebrání položek do/z označených položek)                          
                            else if (Control.ModifierKeys == Keys.Shift)
                            {
                                // Shift-click toggles the item: Except removes it, and Union adds
                                // it without duplicates.
                                if (oznacenePolozky.Contains(polozkaPodMysi))
                                    oznacenePolozky = oznacenePolozky.Except(new PolozkaGuiGraf[] { polozkaPodMysi }).ToArray();
                                else
                                    oznacenePolozky = oznacenePolozky.Union(new PolozkaGuiGraf[] { polozkaPodMysi }).ToArray();
                            }
                                //povolení tažení označených položek
                            else if (oznacenePolozky.Length > 0 && oznacenePolozky.Contains(polozkaPodMysi))
                            {
                                // Pressing on an already selected item starts moving the whole
                                // selection.
                                tazeniMysi = true;
                                predchoziPolohaKurzoru = polohaKurzoru;

                                //doplnění vrcholů o incidentní hrany
                                foreach (PolozkaGuiGraf p in oznacenePolozky)
                                {
                                    // Each selected vertex pulls its incident edges in. foreach
                                    // reads the array once, so reassigning the field inside the
                                    // loop does not disturb the iteration.
                                    if (p is PolozkaVrcholGuiGraf)
                                    {
                                        oznacenePolozky = oznacenePolozky.Union(((PolozkaVrcholGuiGraf)p).IncidentniHrany).ToArray();
                                    }
                                }

                                //překreslí graf bez označených položek, aby šly korektně posouvat
                                prekresliGrafBezPolozek(oznacenePolozky, false);
                            }
                                //zvýraznění položky pod kurzorem
                            else
                            {
                                // A plain click on an unselected item selects only that item.
                                invalidujPolozkyDoFrameBufferu();
                                oznacenePolozky = new PolozkaGuiGraf[] { polozkaPodMysi };
                            }
                            // Every left-button case of the None tool ends by highlighting the
                            // current selection.
                            zvyrazniPolozkyDoFrameBufferu();    
                            vykresliFrameBuffer();
                            break;
                    }
                }

                //pravé tlačítko myši
                else if (e.Button == MouseButtons.Right)
                {
                    switch (pracovniNastroj)
                    {
                        //úprava položky pod kurzorem
                        case PracovniNastroj.None:
                            // A right-click opens a properties dialog for the item under the
                            // cursor.
                            if (polozkaPodMysi != null)
                            {
                                //úprava vrcholu
                                if (polozkaPodMysi is PolozkaVrcholGuiGraf)
                                {
                                    VrcholVlastnostiForm vrcholVlastnostiForm = new VrcholVlastnostiForm(((VrcholDP)polozkaPodMysi.Polozka).Nazev, "Upravit vrchol", true);
                                    //v případě změny názvu(nadpisu) vrcholu a jeho popisku se tyto změny uloží
                                    if (vrcholVlastnostiForm.ShowDialog() == DialogResult.OK &&
                                        ((VrcholDP)polozkaPodMysi.Polozka).Nazev != vrcholVlastnostiForm.Nazev)
                                    {
                                                ((VrcholDP)polozkaPodMysi.Polozka).Nazev = vrcholVlastnostiForm.Nazev;
                                                // Applied only when the dialog returns OK with a
                                                // different name; the label bitmap is rebuilt from
                                                // the new name before the redraw.
                                                polozkaPodMysi.VytvorPopisek(gif);                                    
                                                prekresliGraf();
                                                onZmenaGrafu( EventArgs.Empty );
                                    }
                                }
                                //úprava hrany
                                else
                                {
                                    // Edge changes are applied when the name, the weight or the
                                    // orientation changed; ZmenOrientaci runs only when the dialog
                                    // reports a changed orientation.
                                    HranaVlastnostiForm hranaVlastnostiForm = new HranaVlastnostiForm(((HranaDP)polozkaPodMysi.Polozka).Nazev, ((HranaDP)polozkaPodMysi.Polozka).Ohodnoceni,
                                        ((HranaDP)polozkaPodMysi.Polozka).PocatecniVrchol.Nazev, ((HranaDP)polozkaPodMysi.Polozka).KoncovyVrchol.Nazev, "Upravit hranu", true, graf.OrientovanyGraf);
                                    //v případě změny názvu(nadpisu) hrany, jejího ohodnocení, nebo orientace hrany dojde k uložení těchto změn
                                    if (hranaVlastnostiForm.ShowDialog() == DialogResult.OK &&
                                        (((HranaDP)polozkaPodMysi.Polozka).Nazev != hranaVlastnostiForm.Nazev ||
                                        ((HranaDP)polozkaPodMysi.Polozka).Ohodnoceni != hranaVlastnostiForm.Ohodnoceni ||
                                        hranaVlastnostiForm.ZmenenaOrientace))
                                    {
                                                ((HranaDP)polozkaPodMysi.Polozka).Nazev = hranaVlastnostiForm.Nazev;
                                                ((HranaDP)polozkaPodMysi.Polozka).Ohodnoceni = hranaVlastnostiForm.Ohodnoceni;
                                                polozkaPodMysi.VytvorPopisek(gif);
                                                if (hranaVlastnostiForm.ZmenenaOrientace)
                                                    ((PolozkaHranaGuiGraf)polozkaPodMysi).ZmenOrientaci();                                     
                                                prekresliGraf();
                                                onZmenaGrafu( EventArgs.Empty );
                                    }
                                }
                            }
                            break;

                        //úprava hrany
                        case PracovniNastroj.EditaceHran:
                            if (polozkaPodMysi is PolozkaHranaGuiGraf)
                            {
                                // Same edge dialog as under the None tool, offered in edge editing
                                // for edges only.
                                HranaVlastnostiForm hranaVlastnostiForm = new HranaVlastnostiForm(((HranaDP)polozkaPodMysi.Polozka).Nazev, ((HranaDP)polozkaPodMysi.Polozka).Ohodnoceni,
                                    ((HranaDP)polozkaPodMysi.Polozka).PocatecniVrchol.Nazev, ((HranaDP)polozkaPodMysi.Polozka).KoncovyVrchol.Nazev, "Upravit hranu", true, graf.OrientovanyGraf);
                                //v případě změny názvu(nadpisu) hrany, jejího ohodnocení, nebo orientace hrany dojde k uložení těchto změn
                                if (hranaVlastnostiForm.ShowDialog() == DialogResult.OK &&
                                        (((HranaDP)polozkaPodMysi.Polozka).Nazev != hranaVlastnostiForm.Nazev ||
                                         ((HranaDP)polozkaPodMysi.Polozka).Ohodnoceni != hranaVlastnostiForm.Ohodnoceni ||
                                         hranaVlastnostiForm.ZmenenaOrientace))
                                {
                                            ((HranaDP)polozkaPodMysi.Polozka).Nazev = hranaVlastnostiForm.Nazev;
                                            ((HranaDP)polozkaPodMysi.Polozka).Ohodnoceni = hranaVlastnostiForm.Ohodnoceni;
                                            polozkaPodMysi.VytvorPopisek(gif);
                                            if (hranaVlastnostiForm.ZmenenaOrientace)
                                                ((PolozkaHranaGuiGraf)polozkaPodMysi).ZmenOrientaci(); 
                                            prekresliGraf();
                                            onZmenaGrafu( EventArgs.Empty );
                                }
                            }
                            break;

                        //úprava vrcholu
                        case PracovniNastroj.EditaceVrcholu:
                            if (polozkaPodMysi is PolozkaVrcholGuiGraf)
                            {
                                // Same vertex dialog as under the None tool, offered in vertex
                                // editing for vertices only.
                                VrcholVlastnostiForm vrcholVlastnostiForm = new VrcholVlastnostiForm(((VrcholDP)polozkaPodMysi.Polozka).Nazev, "Upravit vrchol", true);
                                //v případě změny názvu(nadpisu) vrcholu a jeho popisku se tyto změny uloží
                                if (vrcholVlastnostiForm.ShowDialog() == DialogResult.OK &&
                                    ((VrcholDP)polozkaPodMysi.Polozka).Nazev != vrcholVlastnostiForm.Nazev)
                                {
                                            ((VrcholDP)polozkaPodMysi.Polozka).Nazev = vrcholVlastnostiForm.Nazev;
                                            polozkaPodMysi.VytvorPopisek(gif);
                                            prekresliGraf();
                                            onZmenaGrafu( EventArgs.Empty );
                                }
                            }
                            break;
                    }
                }
            }
            else
                onGrafAlgoritmusMouseDown(new GrafAlgoritmusMouseDownEventArgs(polozkaPodMysi));
        }


        //Reaguje na puštění tlačítka myši
        void platnoOnMouseUp(object sender, MouseEventArgs e)
        {
            // Only a press that started a drag or rubber band has anything to finish.
            if (tazeniMysi)
            {
                Bod polohaKurzoru = new Bod(Math.Max(0, Math.Min(e.X, rozmeryPlatnaPriblizeni.X - 1)), Math.Max(0, Math.Min(e.Y, rozmeryPlatnaPriblizeni.Y - 1)));

                switch (pracovniNastroj)
                {
                    //editace vrcholů
                    case PracovniNastroj.EditaceVrcholu:
                        //posune vrchol a jeho hrany
                        ((PolozkaVrcholGuiGraf)oznacenePolozky[0]).Poloha = polohaKurzoru;

                        //aktualizuje hraniční obalku
                        oznacenePolozky[0].PrepoctiHranicniObalku(priblizeni, gif, magnetismus);

                        //odznačí položky
                        oznacenePolozky = new PolozkaGuiGraf[] { };

                        // Vertex editing ends by setting the final position, recomputing the
                        // bounding box, clearing the selection and drawing everything into a new
                        // background.
                        prekresliGraf();
                        onZmenaGrafu(EventArgs.Empty);
                        break;

                    //editace hran
                    case PracovniNastroj.EditaceHran:
                        //po změně tvaru křivky hrany
                        if (bodEditaceHrany != 0)
                        {
                            // After reshaping, a full redraw puts the new curve into the
                            // background and the handle state resets.
                            prekresliGraf();
                            onZmenaGrafu( EventArgs.Empty );
                            bodEditaceHrany = 0;
                        }
                        //vykreslení nové hrany
                        else 
                        {
                            // An edge is created only if the button is released over a vertex;
                            // releasing over the start vertex itself makes a loop.
                            if (polozkaPodMysi is PolozkaVrcholGuiGraf)
                            {
                                //dialog nové hrany
                                HranaVlastnostiForm hranaVlastnostiForm = new HranaVlastnostiForm(
                                   "Hrana  " + hranaCislo++, 1, ((VrcholDP)oznacenePolozky[0].Polozka).Nazev,
                                   ((VrcholDP)polozkaPodMysi.Polozka).Nazev, "Přidat hranu", false, graf.OrientovanyGraf);

                                //přidání vrcholů do hrany a obráceně
                                if (hranaVlastnostiForm.ShowDialog() == DialogResult.OK)
                                {
                                    // When the dialog reports a changed orientation, the vertex
                                    // released on becomes the start and the one dragged from
                                    // becomes the end.
                                    PolozkaVrcholGuiGraf poc, kon;
                                    if (hranaVlastnostiForm.ZmenenaOrientace)
                                    {
                                        poc = (PolozkaVrcholGuiGraf)polozkaPodMysi;
                                        kon = (PolozkaVrcholGuiGraf)oznacenePolozky[0];
                                    }
                                    else
                                    {
                                        kon = (PolozkaVrcholGuiGraf)polozkaPodMysi;
                                        poc = (PolozkaVrcholGuiGraf)oznacenePolozky[0];
                                    }

                                    // The model edge joins the two model vertices with the name
                                    // and weight from the dialog.
                                    HranaDP hranaDP = new HranaDP((VrcholDP)poc.Polozka, (VrcholDP)kon.Polozka,
                                        hranaVlastnostiForm.Nazev, hranaVlastnostiForm.Ohodnoceni);

                                    PolozkaHranaGuiGraf hrana;
                                    // A loop passes its single vertex once; otherwise both
                                    // vertices are given in start-then-end order.
                                    if (polozkaPodMysi == oznacenePolozky[0])
                                        hrana = new PolozkaHranaGuiGraf(hranaDP, priblizeni, gif, magnetismus, new PolozkaVrcholGuiGraf[] { poc }, rozmeryPlatna);
                                    else
                                    hrana = new PolozkaHranaGuiGraf(hranaDP, priblizeni, gif, magnetismus, new PolozkaVrcholGuiGraf[] { poc, kon }, rozmeryPlatna);

                                    // Both vertices record the new edge before it is added to the
                                    // graph.
                                    poc.PridejHranu(hrana);
                                    kon.PridejHranu(hrana);
                                    pridejPolozku(hrana);

                                    //odznačení
                                    oznacenePolozky = new PolozkaGuiGraf[] { };

                                    prekresliGraf();
                                    onZmenaGrafu(EventArgs.Empty);
                                }
                                //pokud nová hrana nebyla vytvořena
                                else
                                {
                                    // A cancelled dialog only erases the line drawn during the
                                    // drag.
                                    invalidujPridavanouHranuDoFrameBufferu();
                                    vykresliFrameBuffer();

                                }
                                // The dialog is disposed whether or not an edge was created.
                                hranaVlastnostiForm.Dispose();
                            }
                            else 
                            {
                                //nutno invalidovat novou hranu nakreslenou jako .DrawLine
                                invalidujPridavanouHranuDoFrameBufferu();
                                // Releasing over empty space or an edge just erases the line.
                                vykresliFrameBuffer();
                            }

                            // The edge gesture ends with no remembered line end and an empty
                            // selection.
                            predchoziPolohaKurzoru = null;
                            oznacenePolozky = new PolozkaGuiGraf[] { };
                        }

                        break;

                    //guma
                    case PracovniNastroj.Guma:
                        // On release, the eraser normalizes the two corners of its rectangle into
                        // a box; a press at (200,50) and a release at (120,90) give the box from
                        // (120,50) to (200,90).
                        bool byducnuti = false;
                        //výběr položek ke smazání
                        Bod lhBodVyberu = new Bod(Math.Min(prvniBodVyberu.X, polohaKurzoru.X), Math.Min(prvniBodVyberu.Y, polohaKurzoru.Y));
                        Bod phBodVyberu = new Bod(Math.Max(prvniBodVyberu.X, polohaKurzoru.X), Math.Max(prvniBodVyberu.Y, polohaKurzoru.Y));
                        HranicniObalka vyber = new HranicniObalka(lhBodVyberu.X, lhBodVyberu.Y, phBodVyberu.X, phBodVyberu.Y);

                        //smazání vrcholů ve výběru z grafu
                        foreach (PolozkaGuiGraf p in polozky)
                        {
                            //smazat pouze vrcholy
                            if ((p is PolozkaVrcholGuiGraf) && (vyber.LeziBodUvnitrObalky(((PolozkaVrcholGuiGraf)p).Poloha)))
                            {
                                // Only vertices whose centre lies inside the box are removed;
                                // edges are not tested here.
                                odeberPolozku(p);
                                if (!byducnuti)
                                    byducnuti = true;
                            }
                        }

                        // A full redraw happens only if something was removed; otherwise the
                        // rectangle is simply erased.
                        if (byducnuti)
                        {
                            prekresliGraf();
                            onZmenaGrafu(EventArgs.Empty);
                        }
                        else
                        {
                            invalidujObdelnikVyberuDoFrameBufferu();
                            vykresliFrameBuffer();
                        }

                        // Both rubber-band points are cleared so that the next press starts
                        // afresh.
                        prvniBodVyberu = null;
                        predchoziPolohaKurzoru = null;
                        break;

                    case PracovniNastroj.None:
                        // A rubber band under the None tool selects the vertices inside it
                        // together with their incident edges. The box uses the raw event
                        // coordinates rather than the clamped cursor.
                        if (prvniBodVyberu != null)
                        {
                            invalidujObdelnikVyberuDoFrameBufferu();

                            //označení položek
                            Bod lhBod = new Bod(Math.Min(prvniBodVyberu.X, e.X), Math.Min(prvniBodVyberu.Y, e.Y));
                            Bod phBod = new Bod(Math.Max(prvniBodVyberu.X, e.X), Math.Max(prvniBodVyberu.Y, e.Y));
                            //přidání položek do tabulky označených položek, vrcholy i s hranami
                            HranicniObalka hOblast = new HranicniObalka(lhBod.X, lhBod.Y, phBod.X, phBod.Y);
                            foreach (PolozkaGuiGraf p in polozky)
                            {
                                //obsah pouze vrcholů
                                if ((p is PolozkaVrcholGuiGraf) && (hOblast.LeziBodUvnitrObalky(((PolozkaVrcholGuiGraf)p).Poloha)))
                                {
                                    // Union keeps each item once, so an edge shared by two
                                    // selected vertices is not added twice.
                                    oznacenePolozky =
                                        oznacenePolozky.Union(new PolozkaGuiGraf[] { p }).ToArray();
                                    oznacenePolozky =
                                        oznacenePolozky.Union(((PolozkaVrcholGuiGraf)p).IncidentniHrany).ToArray();
                                }
                            }
                            if (oznacenePolozky.Length > 0)
                                zvyrazniPolozkyDoFrameBufferu();

                            vykresliFrameBuffer();
                            prvniBodVyberu = null;
                            predchoziPolohaKurzoru = null;
                        }
                        else
                        {
                            // Releasing after a move applies the last step the same way the move
                            // handler does, then redraws everything so the moved items enter the
                            // background.
                            Bod posun = polohaKurzoru - predchoziPolohaKurzoru;
                            predchoziPolohaKurzoru = polohaKurzoru;
                            nastavBodyPosun(oznacenePolozky);

                            posun = dejMoznyPosun(posun);

                            //povolený posun jak vrcholu tak i jeho hran
                            foreach (PolozkaGuiGraf p in oznacenePolozky)
                            {
                                if (p is PolozkaVrcholGuiGraf)
                                {
                                    p.PosunPolozku(posun);
                                }
                            }

                            foreach (PolozkaGuiGraf p in oznacenePolozky)
                            {
                                if (p is PolozkaHranaGuiGraf)
                                {
                                    p.PosunPolozku(posun);
                                }
                            }

                            predchoziPolohaKurzoru = null;

                            prekresliGraf();
                            onZmenaGrafu(EventArgs.Empty);
                        }
                        break;
                }

                // Dragging ends for every tool.
                tazeniMysi = false;
            }                
        }

        //při posouvání formu pomocí kolečka myši nebo scrollbarů
        void rodicFormOnScroll(object sender, ScrollEventArgs e)
        {
            //zničení bývalých viditelných oblastí
            vymazFrameBuffer();

            //zvýraznění položek
            if (pracovniNastroj == PracovniNastroj.EditaceHran && oznacenePolozky.Length == 1 && 
                oznacenePolozky[0] is PolozkaHranaGuiGraf)
            {
                // The old buffer no longer matches the visible region, so it was discarded; the
                // edited edge or the selection is drawn into a new buffer.
                vykresliPodrobnouHranuDoFrameBufferu();
                vykresliFrameBuffer();
            }
            //vykreslení položek
            else if (oznacenePolozky.Length > 0)
            {
                zvyrazniPolozkyDoFrameBufferu();
                vykresliFrameBuffer();
            }
        }

        //při změně rozměrů formu uživatelem
        void rodicFormOnResize(object sender, EventArgs e)
        {
            // Resizing also changes the visible region, so the buffer is discarded and recreated
            // on next use.
            vymazFrameBuffer();

            // Maximizing the form triggers a full redraw.
            if (rodicForm.WindowState == FormWindowState.Maximized)
            {
                prekresliGraf();
            }

            if (pracovniNastroj == PracovniNastroj.EditaceHran && oznacenePolozky.Length == 1 && 
                oznacenePolozky[0] is PolozkaHranaGuiGraf)
            {
                vykresliPodrobnouHranuDoFrameBufferu();
                vykresliFrameBuffer();
            }
            else if (oznacenePolozky.Length > 0)
            {
                zvyrazniPolozkyDoFrameBufferu();
                vykresliFrameBuffer();
            }
        }

        /// <summary>
        /// Fires once per hover: it stops the timer and draws the info bubble unless a drag is in
        /// progress.
        /// </summary>
        void casovacOnTick( object sender, EventArgs e )
        {
            casovac.Stop();
            if (!tazeniMysi)
            {
                //vypsání bublinkové nápovedy
                vykresliInfoDoFrameBufferu();
                vykresliFrameBuffer();
            }
        }

        /// <summary>
        /// Builds the info bubble for the hovered item in its own bitmap and copies it into the
        /// frame buffer near the cursor.
        /// </summary>
        void vykresliInfoDoFrameBufferu()
        {
            if (polozkaPodMysi != null)
            {
                if (frameBufferBmp == null) nastavFrameBuffer();

                string text;
                // The cursor is read here in panel coordinates, because the timer fires some time
                // after the last mouse event.
                Bod polohaKurzoru = new Bod(platnoDbPanel.PointToClient(Cursor.Position));

                if (polozkaPodMysi is PolozkaVrcholGuiGraf)
                {
                    text = string.Format("název: {0}\r\nstupeň: {1}\r\nvstupní st.: {2}\r\nvýstupní st.: {3}\r\npoloha: {4}",
                        ((VrcholDP)polozkaPodMysi.Polozka).Nazev,
                        ((VrcholDP)polozkaPodMysi.Polozka).Stupen,
                        ((VrcholDP)polozkaPodMysi.Polozka).VstupujiciHrany.Length.ToString(),
                        ((VrcholDP)polozkaPodMysi.Polozka).VystupujiciHrany.Length.ToString(),
                        ((VrcholDP)polozkaPodMysi.Polozka).Poloha.ToString());
                }
                else
                {
                    // Edge weights are rounded to Konstanty.Zaokrouhlovani decimals before
                    // display.
                    text = string.Format("název: {0}\r\nohodnocení: {1}\r\npoč. vrch.: {2}\r\nkonc. vrch.: {3}",
                        ((HranaDP)polozkaPodMysi.Polozka).Nazev,
                        Math.Round(((HranaDP)polozkaPodMysi.Polozka).Ohodnoceni, Konstanty.Zaokrouhlovani),
                        ((HranaDP)polozkaPodMysi.Polozka).PocatecniVrchol.Nazev,
                        ((HranaDP)polozkaPodMysi.Polozka).KoncovyVrchol.Nazev);
                }
                // Text is measured with a 140-pixel wrap width; the bubble adds 5 pixels of
                // padding on each side.
                SizeF velikostTextu = frameBufferGraphics.MeasureString(text, gif.PopiskyFont, 140);

                Bitmap bublinaBmp = new Bitmap((int)velikostTextu.Width + 10, (int)velikostTextu.Height + 10);
                Rectangle viz = dejViditelnouOblast();
                // If the bubble would cross the right edge of the visible region, it flips to the
                // left of the cursor. With cursor X 500, a 150-wide bubble and right edge 600,
                // 500+150+12 exceeds 600, so X becomes 326; after the later 12-pixel offset the
                // bubble spans 338 to 488.
                if (polohaKurzoru.X + bublinaBmp.Width + 12 > viz.Right)
                {
                    // With no room on the left either, X is chosen so that the bubble starts at
                    // the left edge of the visible region.
                    if (polohaKurzoru.X - bublinaBmp.Width - 12 >= viz.Left)
                        polohaKurzoru.X = polohaKurzoru.X - bublinaBmp.Width - 24;
                    else
                        polohaKurzoru.X = viz.Left - 12;
                }
                // The same rule applies vertically against the bottom edge.
                if (polohaKurzoru.Y + bublinaBmp.Height + 12 > viz.Bottom)
                {
                    if (polohaKurzoru.Y - bublinaBmp.Height - 12 >= viz.Top)
                        polohaKurzoru.Y = polohaKurzoru.Y - bublinaBmp.Height - 24;
                    else
                        polohaKurzoru.Y = viz.Top - 12;
                }
                Graphics bublinaGraphics = Graphics.FromImage(bublinaBmp);

                //vygenerování tvaru bubliny se zaoblenými rohy
                GraphicsPath moznosti = new GraphicsPath();
                // Corner arcs are 6 pixels across. The outline runs clockwise from the top side,
                // each straight side followed by the arc that turns into the next one.
                int seſikmeni = 6;
                moznosti.AddLine(seſikmeni, 0, bublinaBmp.Width - seſikmeni - 1, 0);
                moznosti.AddArc(bublinaBmp.Width - seſikmeni - 1, 0, seſikmeni, seſikmeni, 270, 90);

                moznosti.AddLine(bublinaBmp.Width - 1, seſikmeni, bublinaBmp.Width - 1, bublinaBmp.Height - seſikmeni - 1);
                moznosti.AddArc(bublinaBmp.Width - seſikmeni - 1, bublinaBmp.Height - seſikmeni - 1, seſikmeni, seſikmeni, 0, 90);

                moznosti.AddLine(bublinaBmp.Width - seſikmeni - 1, bublinaBmp.Height - 1, seſikmeni, bublinaBmp.Height - 1);
                moznosti.AddArc(0, bublinaBmp.Height - seſikmeni - 1, seſikmeni, seſikmeni, 90, 90);

                moznosti.AddLine(0, bublinaBmp.Height - seſikmeni - 1, 0, seſikmeni);
                moznosti.AddArc(0, 0, seſikmeni, seſikmeni, 180, 90);
                moznosti.CloseFigure();

                // Filled with the system tooltip colour and outlined in the dark control colour.
                using (SolidBrush bublinaBrush = new SolidBrush(Color.FromKnownColor(KnownColor.Info)))
                    bublinaGraphics.FillPath(bublinaBrush, moznosti);
                using (Pen bublinaPen = new Pen(Color.FromKnownColor(KnownColor.ControlDarkDark)))
                    bublinaGraphics.DrawPath(bublinaPen, moznosti);
                moznosti.Dispose();

                // The text starts inside the 5-pixel padding.
                bublinaGraphics.DrawString(text, gif.PopiskyFont, gif.PopiskyBrush, 
                    new RectangleF(new Point(5, 5), velikostTextu), StringFormat.GenericDefault);

                bublinaGraphics.Dispose();
                // The bubble's size and top-left corner are remembered so that
                // invalidujInfoDoFrameBufferu can erase exactly this area.
                velikostInvalidaceInfo = new Bod(bublinaBmp.Width, bublinaBmp.Height);
                predchoziPolohaKurzoru = polohaKurzoru + new Bod(12, 12);

                if (frameBufferBmp == null) nastavFrameBuffer();
                frameBufferGraphics.DrawImageUnscaled(bublinaBmp, predchoziPolohaKurzoru.ToPoint());
                bublinaBmp.Dispose();
            }
        }

        /// <summary>
        /// Erases the last bubble by painting the background over its remembered rectangle, then
        /// forgets the position and size; callers check predchoziPolohaKurzoru first because both
        /// values are dereferenced.
        /// </summary>
        void invalidujInfoDoFrameBufferu()
        {
            if (frameBufferBmp == null) nastavFrameBuffer();

            frameBufferGraphics.FillRectangle(pozadiStetec, (int)predchoziPolohaKurzoru.X, (int)predchoziPolohaKurzoru.Y,
                (int)velikostInvalidaceInfo.X, (int)velikostInvalidaceInfo.Y);
            velikostInvalidaceInfo = null;
            predchoziPolohaKurzoru = null;
        }

        /// <summary>
        /// Draws the selected edge highlighted, with its control polygon in dotted lines and blue
        /// 7×7 handles at the two inner control points. Nothing is drawn unless exactly one edge is
        /// selected and no algorithm runs.
        /// </summary>
        void vykresliPodrobnouHranuDoFrameBufferu()
        {
            if (oznacenePolozky.Length == 1 && oznacenePolozky[0] is PolozkaHranaGuiGraf && !probihaAlgoritmus)
            {
                if (frameBufferBmp == null) nastavFrameBuffer();
                zvyrazniPolozku(oznacenePolozky[0], frameBufferGraphics);

                //paprsky manipulačních bodů křivky
                PointF[] paprsky = new PointF[] 
                {
                    ((PolozkaHranaGuiGraf)oznacenePolozky[0]).BodyKrivka[0].ToPointF(),
                    ((PolozkaHranaGuiGraf)oznacenePolozky[0]).BodyKrivka[1].ToPointF(),
                    ((PolozkaHranaGuiGraf)oznacenePolozky[0]).BodyKrivka[2].ToPointF(),
                    ((PolozkaHranaGuiGraf)oznacenePolozky[0]).BodyKrivka[3].ToPointF()
                };
                //vykreslení paprsků manipulačních bodů křivky
                frameBufferGraphics.DrawLines(vyberPen, paprsky);

                //vykreslení manipulačních bodů křivky
                frameBufferGraphics.FillRectangle(Brushes.Blue, paprsky[1].X - 4, paprsky[1].Y - 4, 7, 7);
                frameBufferGraphics.FillRectangle(Brushes.Blue, paprsky[2].X - 4, paprsky[2].Y - 4, 7, 7);
            }
        }

        /// <summary>
        /// Reverse of vykresliPodrobnouHranuDoFrameBufferu: the edge, its rays and its handles are
        /// painted over with the background texture and pen, even while an algorithm runs.
        /// </summary>
        void invalidujPodrobnouHranuDoFrameBufferu()
        {
            if (oznacenePolozky.Length == 1 && oznacenePolozky[0] is PolozkaHranaGuiGraf)
            {
                if (frameBufferBmp == null) nastavFrameBuffer();
                invalidujPolozku(oznacenePolozky[0], frameBufferGraphics);

                //paprsky manipulačních bodů křivky
                PointF[] paprsky = new PointF[]
                {
                    ((PolozkaHranaGuiGraf)oznacenePolozky[0]).BodyKrivka[0].ToPointF(),
                    ((PolozkaHranaGuiGraf)oznacenePolozky[0]).BodyKrivka[1].ToPointF(),
                    ((PolozkaHranaGuiGraf)oznacenePolozky[0]).BodyKrivka[2].ToPointF(),
                    ((PolozkaHranaGuiGraf)oznacenePolozky[0]).BodyKrivka[3].ToPointF()
                };
                //smazání paprsků manipulačních bodů křivky
                frameBufferGraphics.DrawLines(pozadiPen, paprsky);

                //smazání manipulačních bodů křivky
                frameBufferGraphics.FillRectangle(pozadiStetec, paprsky[1].X - 4, paprsky[1].Y - 4, 7, 7);
                frameBufferGraphics.FillRectangle(pozadiStetec, paprsky[2].X - 4, paprsky[2].Y - 4, 7, 7);
            }
        }

        /// <summary>
        /// Paints the hovered handle yellow over the blue one: true selects the control point near
        /// the start vertex, false the one near the end vertex.
        /// </summary>
        void zvyrazniManipulacniBodKrivkyDoFrameBufferu(bool prvniBod)
        {
            if (frameBufferBmp == null) nastavFrameBuffer();

            //zvýrazněný bod křivky
            if (prvniBod)
            {
                frameBufferGraphics.FillRectangle(Brushes.Yellow, ((PolozkaHranaGuiGraf)oznacenePolozky[0]).BodyKrivka[1].ToPointF().X - 4,
                    ((PolozkaHranaGuiGraf)oznacenePolozky[0]).BodyKrivka[1].ToPointF().Y - 4, 7, 7);
            }
            else
            {
                frameBufferGraphics.FillRectangle(Brushes.Yellow, ((PolozkaHranaGuiGraf)oznacenePolozky[0]).BodyKrivka[2].ToPointF().X - 4,
                    ((PolozkaHranaGuiGraf)oznacenePolozky[0]).BodyKrivka[2].ToPointF().Y - 4, 7, 7);
            }
        }

        /// <summary>
        /// Erases every item that may be highlighted: the hovered item, the selection and, during
        /// an algorithm, the algorithm's items. Callers then redraw whatever should stay
        /// highlighted.
        /// </summary>
        void invalidujPolozkyDoFrameBufferu()
        {
            if (frameBufferBmp == null) nastavFrameBuffer();

            //bývalá položka pod kurzorem myši
            if (polozkaPodMysi != null)
                invalidujPolozku(polozkaPodMysi, frameBufferGraphics);

            //bývalé označené položky
            foreach (PolozkaGuiGraf p in oznacenePolozky)
                invalidujPolozku(p, frameBufferGraphics);

            //v případě probíhající algoritmu se invalidují jeho zvýrazněné položky
            if (probihaAlgoritmus)
            {
                foreach (PolozkaGuiGraf p in oznacenePolozkyAlgoritmus)
                    invalidujPolozku(p, frameBufferGraphics);
            }
        }

        /// <summary>
        /// Erases the last drawn rectangle outline, if any, using the corners it was drawn with.
        /// </summary>
        void invalidujObdelnikVyberuDoFrameBufferu()
        {
            if (frameBufferBmp == null) nastavFrameBuffer();

            if (predchoziPolohaKurzoru != null)
            {
                //smazání bývalého obdélníku výběru
                frameBufferGraphics.DrawRectangle(pozadiPen, (int)Math.Min(prvniBodVyberu.X, predchoziPolohaKurzoru.X),
                    (int)Math.Min(prvniBodVyberu.Y, predchoziPolohaKurzoru.Y), (int)Math.Abs(predchoziPolohaKurzoru.X - prvniBodVyberu.X),
                    (int)Math.Abs(predchoziPolohaKurzoru.Y - prvniBodVyberu.Y));
            }
        }

        /// <summary>
        /// Stores the new corner before drawing so the next erase uses the same rectangle. Width
        /// and height are absolute differences, so corners (200,50) and (120,90) give a box at
        /// (120,50) sized 80×40.
        /// </summary>
        void vykresliObdelnikVyberuDoFrameBufferu(Bod polohaKurzoru)
        {
            if (frameBufferBmp == null) nastavFrameBuffer();

            predchoziPolohaKurzoru = polohaKurzoru;

            //vykreslení obdélníku omezujícího oblast výběru
            frameBufferGraphics.DrawRectangle(vyberPen, (int)Math.Min(prvniBodVyberu.X, predchoziPolohaKurzoru.X),
                (int)Math.Min(prvniBodVyberu.Y, predchoziPolohaKurzoru.Y), (int)Math.Abs(predchoziPolohaKurzoru.X - prvniBodVyberu.X),
                (int)Math.Abs(predchoziPolohaKurzoru.Y - prvniBodVyberu.Y));
        }

        /// <summary>
        /// Erases the line from the start vertex to the remembered end, then the highlights, since
        /// the line runs through the start vertex and possibly the target.
        /// </summary>
        void invalidujPridavanouHranuDoFrameBufferu()
        {
            if (frameBufferBmp == null) nastavFrameBuffer();

            if (predchoziPolohaKurzoru != null)
            {
                //smazání bývalé tažené hrany
                frameBufferGraphics.DrawLine(pozadiPen, ((PolozkaVrcholGuiGraf)oznacenePolozky[0]).Poloha.ToPoint(), predchoziPolohaKurzoru.ToPoint());

                invalidujPolozkyDoFrameBufferu();
            }
        }

        /// <summary>
        /// Draws the line with the normal edge pen, then highlights on top so the line does not
        /// cover the vertices.
        /// </summary>
        void vykresliPridavanouHranuDoFrameBufferu(Bod polohaKurzoru)
        {
            if (frameBufferBmp == null) nastavFrameBuffer();

            //vykreslení tažené hrany
            frameBufferGraphics.DrawLine(gif.HranaPen, ((PolozkaVrcholGuiGraf)oznacenePolozky[0]).Poloha.ToPoint(), polohaKurzoru.ToPoint());

            //nastaví aktuální pozici hrany
            predchoziPolohaKurzoru = polohaKurzoru;

            zvyrazniPolozkyDoFrameBufferu();
        }

        /// <summary>
        /// Draws highlights into the frame buffer for the hovered item, the selection and, during
        /// an algorithm, the algorithm's items.
        /// </summary>
        void zvyrazniPolozkyDoFrameBufferu()
        {
            if (frameBufferBmp == null) nastavFrameBuffer();

            //pokud je kurzor myši nad položkou
            if (polozkaPodMysi != null && !probihaAlgoritmus)
                zvyrazniPolozku(polozkaPodMysi, frameBufferGraphics);

            //zvýraznění označených položek
            if (popisky)
            {
                //hrany
                foreach (PolozkaGuiGraf p in oznacenePolozky)
                    if (p is PolozkaHranaGuiGraf)
                        zvyrazniPolozku(p, frameBufferGraphics);
                //hrany algoritmu
                if (probihaAlgoritmus)
                {
                    foreach (PolozkaGuiGraf p in oznacenePolozkyAlgoritmus)
                        if (p is PolozkaHranaGuiGraf)
                            zvyrazniPolozkuAlgoritmus(p, frameBufferGraphics);
                }

                //vrcholy
                foreach (PolozkaGuiGraf p in oznacenePolozky)
                    if (p is PolozkaVrcholGuiGraf)
                        zvyrazniPolozku(p, frameBufferGraphics);
                //vrcholy algoritmu
                if (probihaAlgoritmus)
                {
                    foreach (PolozkaGuiGraf p in oznacenePolozkyAlgoritmus)
                        if (p is PolozkaVrcholGuiGraf)
                            zvyrazniPolozkuAlgoritmus(p, frameBufferGraphics);
                }
            }
            //bez popisků - hrany a vrcholy
            else
            {
                // Without labels, items are drawn in selection order, and the algorithm's items
                // follow all of them.
                foreach (PolozkaGuiGraf p in oznacenePolozky)
                    zvyrazniPolozku(p, frameBufferGraphics);

                //v případě probíhající algoritmu se zvýrazní i jeho zvýrazněné položky
                if (probihaAlgoritmus)
                {
                    foreach (PolozkaGuiGraf p in oznacenePolozkyAlgoritmus)
                        zvyrazniPolozkuAlgoritmus(p, frameBufferGraphics);
                }
            }
        }
       
        //vykreslí frame buffer do viditelné oblasti plátna
        void vykresliFrameBuffer()
        {
            // Blits the whole buffer at the visible region's offset. A new Bitmap starts
            // transparent, so only pixels drawn into it cover the panel; before a buffer exists
            // nothing happens.
            if (frameBufferBmp != null)
            {
                Graphics gr = platnoDbPanel.CreateGraphics();
                gr.DrawImageUnscaled(frameBufferBmp, viditelnaOblast);
                gr.Dispose();
            }
        }

        void vymazFrameBuffer()
        {
            // Discards the buffer; the next overlay drawing recreates it for the current visible
            // region.
            if (frameBufferBmp != null)
            {
                frameBufferGraphics.Dispose();
                frameBufferBmp.Dispose();
                frameBufferBmp = null;
            }
        }

        void nastavFrameBuffer()
        {
            // The buffer covers only the visible region. Translating its Graphics by the region's
            // offset lets callers use canvas coordinates: scrolled to (200,100), a point at canvas
            // (250,130) lands at buffer pixel (50,30).
            viditelnaOblast = dejViditelnouOblast();
            //musí mít nějakou velikost, jinak nelze vytvořit bitmapu
            if (viditelnaOblast.Width > 0 && viditelnaOblast.Height > 0)
            {
                frameBufferBmp = new Bitmap(viditelnaOblast.Width, viditelnaOblast.Height);
                frameBufferGraphics = Graphics.FromImage(frameBufferBmp);
                frameBufferGraphics.TranslateTransform(-viditelnaOblast.X, -viditelnaOblast.Y);
            }
            else
            {
                // An empty region still gets a 1×1 bitmap, so frameBufferGraphics is never null
                // after this call.
                frameBufferBmp = new Bitmap(1, 1);
                frameBufferGraphics = Graphics.FromImage(frameBufferBmp);
            }
            // Uses the same text rendering as the background so that overlay labels look the same.
            frameBufferGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
        }

        /// <summary>
        /// Visible region in panel coordinates: the form's scroll offsets give its position, and
        /// the smaller of the client size and the panel size gives its extent. A 1200×900 panel in
        /// a 700×500 client scrolled to (300,0) gives (300,0,700,500).
        /// </summary>
        Rectangle dejViditelnouOblast()
        {
            //tato metoda vrací aktuální viditelnou oblast Platna v rámci Formu.
            return new Rectangle(rodicForm.HorizontalScroll.Value, rodicForm.VerticalScroll.Value,
                Math.Min(rodicForm.ClientSize.Width, platnoDbPanel.Width), Math.Min(rodicForm.ClientSize.Height, platnoDbPanel.Height));
        }

        /// <summary>
        /// A full redraw draws every item and makes the result the panel's background.
        /// </summary>
        protected override void prekresliGraf()
        {
            prekresliGrafBezPolozek(null, true);
        }

        /// <summary>
        /// Redraws the whole canvas into a new background bitmap, leaving out
        /// nevykreslovanePolozky, and rebuilds the erase brush and pen from it.
        /// </summary>
        protected void prekresliGrafBezPolozek(PolozkaGuiGraf[] nevykreslovanePolozky, bool nastavitPozadi)
        {
            //zničení bývalých viditelných oblastí
            vymazFrameBuffer();

            //pokud existují nějaké položky v grafu
            if (polozky != null)
            {
                //odstraní se nevykreslované položky
                PolozkaGuiGraf[] kVykresleniPolozky;
                // Except leaves out the given items; null draws everything.
                if (nevykreslovanePolozky != null)
                    kVykresleniPolozky = polozky.Except(nevykreslovanePolozky).ToArray();
                else
                    kVykresleniPolozky = polozky;

                //vyčištění bývalého pozadí; pozadí, které panel stále zobrazuje, se ponechá
                if (pozadiPlatnoBitmap != null && pozadiPlatnoBitmap != platnoDbPanel.BackgroundImage)
                    pozadiPlatnoBitmap.Dispose();

                //nastavení pozadí platna
                pozadiPlatnoBitmap = new Bitmap((int)rozmeryPlatnaPriblizeni.X, (int)rozmeryPlatnaPriblizeni.Y);
                Graphics platnoGraphics = Graphics.FromImage(pozadiPlatnoBitmap);
                platnoGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

                // Starts from a white canvas; edges are drawn first and vertices after them, so
                // circles cover edge ends.
                platnoGraphics.FillRectangle(new SolidBrush(Color.White),
                    0, 0, (int)rozmeryPlatnaPriblizeni.X, (int)rozmeryPlatnaPriblizeni.Y);
                
                //vykreslí všechny hrany
                foreach (PolozkaGuiGraf p in kVykresleniPolozky)
                {
                    if (p is PolozkaHranaGuiGraf)
                        vykresliPolozku(p, platnoGraphics);
                }

                //vykreslí všechny vrcholy
                foreach (PolozkaGuiGraf p in kVykresleniPolozky)
                    if (p is PolozkaVrcholGuiGraf)
                        vykresliPolozku(p, platnoGraphics);

                //nastavení textury pozadí
                if (pozadiPen != null)
                    pozadiPen.Dispose();
                // The old pen and brush are released and replaced by ones made from the new
                // bitmap, so later erases uncover this drawing. The pen gets the edge width, plus
                // an arrow cap for directed graphs, so it can cover a drawn edge.
                if (pozadiStetec != null)
                    pozadiStetec.Dispose();
                pozadiStetec = new TextureBrush(pozadiPlatnoBitmap);
                pozadiPen = new Pen(pozadiStetec, gif.HranaPen.Width);
                if (graf.OrientovanyGraf)
                    pozadiPen.EndCap = LineCap.ArrowAnchor;

                //zvýraznění editované hrany
                if (pracovniNastroj == PracovniNastroj.EditaceHran && oznacenePolozky.Length == 1 &&
                    oznacenePolozky[0] is PolozkaHranaGuiGraf && !probihaAlgoritmus)
                {
                    //zvýrazní zvolenou hranu
                    zvyrazniPolozku(oznacenePolozky[0], platnoGraphics);

                    //paprsky manipulačních bodů křivky
                    PointF[] paprsky = new PointF[]
                    {
                        ((PolozkaHranaGuiGraf)oznacenePolozky[0]).BodyKrivka[0].ToPointF(),
                        ((PolozkaHranaGuiGraf)oznacenePolozky[0]).BodyKrivka[1].ToPointF(),
                        ((PolozkaHranaGuiGraf)oznacenePolozky[0]).BodyKrivka[2].ToPointF(),
                        ((PolozkaHranaGuiGraf)oznacenePolozky[0]).BodyKrivka[3].ToPointF()
                    };
                    //vykreslení paprsků manipulačních bodů křivky
                    platnoGraphics.DrawLines(vyberPen, paprsky);

                    //vykreslení manipulačních bodů křivky
                    platnoGraphics.FillRectangle(Brushes.Blue, paprsky[1].X - 4, paprsky[1].Y - 4, 7, 7);
                    platnoGraphics.FillRectangle(Brushes.Blue, paprsky[2].X - 4, paprsky[2].Y - 4, 7, 7);
                }
                else
                {
                    //hrany algoritmu
                    if (probihaAlgoritmus)
                    {
                        // Otherwise highlights are drawn into the background in this order:
                        // algorithm edges, selected edges, algorithm vertices, selected vertices,
                        // so vertices stay on top.
                        foreach (PolozkaGuiGraf p in oznacenePolozkyAlgoritmus)
                            if (p is PolozkaHranaGuiGraf)
                                zvyrazniPolozkuAlgoritmus(p, platnoGraphics);
                    }

                    //hrany
                    foreach (PolozkaGuiGraf p in oznacenePolozky)
                        if (p is PolozkaHranaGuiGraf)
                            zvyrazniPolozku(p, platnoGraphics);

                    //vrcholy algoritmu
                    if (probihaAlgoritmus)
                    {
                        foreach (PolozkaGuiGraf p in oznacenePolozkyAlgoritmus)
                            if (p is PolozkaVrcholGuiGraf)
                                zvyrazniPolozkuAlgoritmus(p, platnoGraphics);
                    }

                    //vrcholy
                    foreach (PolozkaGuiGraf p in oznacenePolozky)
                        if (p is PolozkaVrcholGuiGraf)
                            zvyrazniPolozku(p, platnoGraphics);
                }

                // With nastavitPozadi the bitmap becomes the panel's persistent background and the
                // one it replaces is released; otherwise it is only blitted once, as during a drag
                // where the dragged items are missing from it and are drawn into the frame buffer
                // instead, while the panel keeps its current background.
                if (nastavitPozadi)
                {
                    Image puvodniPozadi = platnoDbPanel.BackgroundImage;
                    platnoDbPanel.BackgroundImage = pozadiPlatnoBitmap;
                    if (puvodniPozadi != null)
                        puvodniPozadi.Dispose();
                }
                else
                {
                    platnoGraphics.Dispose();
                    platnoGraphics = platnoDbPanel.CreateGraphics();
                    platnoGraphics.DrawImageUnscaled(pozadiPlatnoBitmap, 0, 0);
                }

                platnoGraphics.Dispose();
            }
        }

        /// <summary>
        /// Draws an item in its normal colours, choosing vertex or edge drawing by its type.
        /// </summary>
        void vykresliPolozku(PolozkaGuiGraf polozka, Graphics gr)
        {
            if (polozka is PolozkaVrcholGuiGraf)
                vykresliVrchol((PolozkaVrcholGuiGraf)polozka, gr, gif.VrcholObrysPen, gif.VrcholVyplnBrush, false);
            else
                vykresliHranu((PolozkaHranaGuiGraf)polozka, gr, gif.HranaPen, false);
        }

        /// <summary>
        /// Same as vykresliPolozku but with highlight colours and a filled label background.
        /// </summary>
        void zvyrazniPolozku(PolozkaGuiGraf polozka, Graphics gr)
        {
            if (polozka is PolozkaVrcholGuiGraf)
                vykresliVrchol((PolozkaVrcholGuiGraf)polozka, gr, gif.ZvyraznenyVrcholObrysPen, gif.ZvyraznenyVrcholVyplnBrush, true);
            else
                vykresliHranu((PolozkaHranaGuiGraf)polozka, gr, gif.ZvyraznenaHranaPen, true);
        }

        /// <summary>
        /// Same as vykresliPolozku but with the algorithm's colours and a filled label background.
        /// </summary>
        void zvyrazniPolozkuAlgoritmus(PolozkaGuiGraf polozka, Graphics gr)
        {
            if (polozka is PolozkaVrcholGuiGraf)
                vykresliVrchol((PolozkaVrcholGuiGraf)polozka, gr, gif.AlgoritmusVrcholObrysPen, gif.AlgoritmusVrcholVyplnBrush, true);
            else
                vykresliHranu((PolozkaHranaGuiGraf)polozka, gr, gif.AlgoritmusHranaPen, true);
        }

        //Smaže položku překreslením texturou pozadí
        void invalidujPolozku(PolozkaGuiGraf polozka, Graphics gr)
        {
            // The vertex erase repeats the geometry of vykresliVrchol; the two must stay in step,
            // or erasing leaves remnants or misses labels.
            if (polozka is PolozkaVrcholGuiGraf)
            {
                //odstranění bývalého popisku a ohodnocení
                float pulka = (gif.PrumerObrysKruhu / 2) + gif.VrcholObrysPen.Width + 2;
                Bod kraj = ((PolozkaVrcholGuiGraf)polozka).Poloha - new Bod(pulka, pulka);
                RectangleF hranicniObalka = new RectangleF(kraj.ToPointF(), new SizeF(gif.PrumerObrysKruhu +
                    gif.VrcholObrysPen.Width + 4, gif.PrumerObrysKruhu + gif.VrcholObrysPen.Width + 4));
                if (popisky)
                {
                    Bitmap popisekBmp = ((PolozkaVrcholGuiGraf)polozka).PopisekBitmap;

                    //s ohodnocením
                    if (zobrazitOhodnoceniVrcholu)
                    {
                        // Label and weight stack above the circle: the label sits two font sizes
                        // plus the diameter plus 9 above the centre, with the weight just below
                        // it. Both are centred on the wider of the two and kept inside the canvas.
                        SizeF tisk = gr.MeasureString(Math.Round(((VrcholDP)((PolozkaVrcholGuiGraf)polozka).Polozka).Ohodnoceni, Konstanty.Zaokrouhlovani).ToString(), gif.PopiskyFont);
                        float x = Math.Max((float)((PolozkaVrcholGuiGraf)polozka).Poloha.X - Math.Max(popisekBmp.Width / 2, tisk.Width / 2), 0);
                        if (x + Math.Max(popisekBmp.Width, tisk.Width) >= rozmeryPlatnaPriblizeni.X)
                            x = (float)(rozmeryPlatnaPriblizeni.X - 1 - Math.Max(popisekBmp.Width, tisk.Width));
                        float y = (float)((PolozkaVrcholGuiGraf)polozka).Poloha.Y - 2 * gif.PopiskyFont.SizeInPoints - gif.PrumerObrysKruhu - 9;
                        if (y < 0)
                            y = (float)((PolozkaVrcholGuiGraf)polozka).Poloha.Y + gif.PrumerObrysKruhu + 2; 
                        float ohodnoceni = y + popisekBmp.Height;
                        float ohodnoceniX;
                        // The narrower of label and weight is moved so that it is centred on the
                        // wider one.
                        if (popisekBmp.Width < tisk.Width)
                        {
                            ohodnoceniX = x;
                            x = x + tisk.Width / 2 - popisekBmp.Width / 2;
                        }
                        else
                        {
                            ohodnoceniX = x + popisekBmp.Width / 2 - tisk.Width / 2;
                        }

                        gr.FillRectangle(pozadiStetec, (int)x, (int)y, popisekBmp.Width, popisekBmp.Height);
                        gr.FillRectangle(pozadiStetec, (int)ohodnoceniX, (int)ohodnoceni, tisk.Width, tisk.Height);
                    }
                    //klasický popisek
                    else
                    {
                        float x = Math.Max((float)((PolozkaVrcholGuiGraf)polozka).Poloha.X - (popisekBmp.Width / 2), 0);
                        if (x + popisekBmp.Width >= rozmeryPlatnaPriblizeni.X)
                            x = (float)(rozmeryPlatnaPriblizeni.X - 1 - popisekBmp.Width);
                        // Label only: one font size plus the diameter plus 2 above the centre,
                        // moved below the circle when that would be negative.
                        float y = (float)((PolozkaVrcholGuiGraf)polozka).Poloha.Y - gif.PopiskyFont.SizeInPoints - gif.PrumerObrysKruhu - 2;
                        if (y < 0)
                            y = (float)((PolozkaVrcholGuiGraf)polozka).Poloha.Y + gif.PrumerObrysKruhu + 2;
                        gr.FillRectangle(pozadiStetec, (int)x, (int)y, popisekBmp.Width, popisekBmp.Height);
                    }
                }
                else if (zobrazitOhodnoceniVrcholu)
                {
                    // Weight only takes the label's place above the circle.
                    SizeF tisk = gr.MeasureString(Math.Round(((VrcholDP)((PolozkaVrcholGuiGraf)polozka).Polozka).Ohodnoceni, Konstanty.Zaokrouhlovani).ToString(), gif.PopiskyFont);
                    float x = Math.Max((float)((PolozkaVrcholGuiGraf)polozka).Poloha.X - (tisk.Width / 2), 0);
                    if (x + tisk.Width >= rozmeryPlatnaPriblizeni.X)
                        x = (float)rozmeryPlatnaPriblizeni.X - tisk.Width;
                    float y = (float)((PolozkaVrcholGuiGraf)polozka).Poloha.Y - gif.PopiskyFont.SizeInPoints - gif.PrumerObrysKruhu - 2;
                    if (y < 0)
                        y = (float)((PolozkaVrcholGuiGraf)polozka).Poloha.Y + gif.PrumerObrysKruhu + 2;
                    gr.FillRectangle(pozadiStetec, (int)x, (int)y, tisk.Width, tisk.Height);
                }
                //smazání bývalé pozice vrcholu
                gr.FillRectangle(pozadiStetec, hranicniObalka);
            }
            else
            {
                // The edge erase repaints the line or Bézier with the background pen, then clears
                // the label and weight areas around its midpoint.
                Bod[] kontrPrvek = ((PolozkaHranaGuiGraf)polozka).BodyKrivka;
                Bod stred;
                // Krivka selects a cubic Bézier through the four control points; a straight edge
                // uses only the first and last point.
                if (((PolozkaHranaGuiGraf)polozka).Krivka)
                {
                    //bývalá hrana
                    gr.DrawBezier(pozadiPen, kontrPrvek[0].ToPointF(), kontrPrvek[1].ToPointF(), kontrPrvek[2].ToPointF(), kontrPrvek[3].ToPointF());
                    //bod uprostřed bývalé hrany
                    stred = dejBodUprostredBeziery(kontrPrvek);
                }
                else
                {
                    //bývalá hrana
                    gr.DrawLine(pozadiPen, kontrPrvek[0].ToPointF(), kontrPrvek[3].ToPointF());
                    //bod uprostřed bývalé hrany
                    stred = (kontrPrvek[0] + kontrPrvek[3]) / 2;
                }
                if (popisky)
                {
                    Bitmap popisekBmp = ((PolozkaHranaGuiGraf)polozka).PopisekBitmap;
                    SizeF tisk = gr.MeasureString(Math.Round(((HranaDP)((PolozkaHranaGuiGraf)polozka).Polozka).Ohodnoceni, Konstanty.Zaokrouhlovani).ToString(), gif.PopiskyFont);
                    // The label's bottom sits on the midpoint. x is centred on the wider of label
                    // and weight and kept inside the canvas; y is clamped so that label and weight
                    // fit between top and bottom.
                    float x = Math.Max((float)stred.X - (Math.Max(popisekBmp.Width / 2, tisk.Width / 2)), 0);
                    if (x + Math.Max(popisekBmp.Width, tisk.Width) >= rozmeryPlatnaPriblizeni.X)
                        x = (float)(rozmeryPlatnaPriblizeni.X - Math.Max(popisekBmp.Width, tisk.Width));
                    float y = (float)stred.Y - popisekBmp.Height;
                    if (y < 0)
                        y = 0;
                    else if (y + popisekBmp.Height + tisk.Height > rozmeryPlatnaPriblizeni.Y)
                        y = (float)rozmeryPlatnaPriblizeni.Y - (popisekBmp.Height + tisk.Height);
                    float ohodnoceniX = x + popisekBmp.Width / 2 - tisk.Width / 2;
                    float ohodnoceniY = y + tisk.Height;
                    gr.FillRectangle(pozadiStetec, (int)x, (int)y, popisekBmp.Width, popisekBmp.Height);
                    // The weight area is cleared only when weights are shown.
                    if (zobrazitOhodnoceniHran)
                        gr.FillRectangle(pozadiStetec, (int)ohodnoceniX, (int)ohodnoceniY, tisk.Width, tisk.Height);
                }
                else if (zobrazitOhodnoceniHran)
                {
                    // A weight alone is centred on the midpoint in both directions and clamped
                    // into the canvas.
                    SizeF tisk = gr.MeasureString(Math.Round(((HranaDP)((PolozkaHranaGuiGraf)polozka).Polozka).Ohodnoceni, Konstanty.Zaokrouhlovani).ToString(), gif.PopiskyFont);
                    float x = Math.Max((float)stred.X - tisk.Width / 2, 0);
                    if (x + tisk.Width >= rozmeryPlatnaPriblizeni.X)
                        x = (float)(rozmeryPlatnaPriblizeni.X - 1 - tisk.Width);
                    float y = (float)stred.Y - tisk.Height / 2;
                    if (y < 0)
                        y = 0;
                    else if (y + tisk.Height > rozmeryPlatnaPriblizeni.Y)
                        y = (float)rozmeryPlatnaPriblizeni.Y - tisk.Height;
                    gr.FillRectangle(pozadiStetec, (int)x, (int)y, tisk.Width, tisk.Height);
                }
            }
        }

        //Vykreslí vrchol do bitmapy
        void vykresliVrchol(PolozkaVrcholGuiGraf vrchol, Graphics gr, Pen obrysPen, Brush vyplnBrush, bool zvyraznit)
        {
            // The circle of diameter PrumerObrysKruhu is centred on the vertex, so its box starts
            // half a diameter up and left; centre (100,100) with diameter 20 gives a box at
            // (90,90).
            float pulka = gif.PrumerObrysKruhu / 2;
            Bod k = vrchol.Poloha - new Bod(pulka, pulka);
            gr.FillEllipse(vyplnBrush, (float)k.X, (float)k.Y, gif.PrumerObrysKruhu, gif.PrumerObrysKruhu);
            gr.DrawEllipse(obrysPen, (float)k.X, (float)k.Y, gif.PrumerObrysKruhu, gif.PrumerObrysKruhu);
            if (popisky)
            {
                Bitmap popisekBmp = vrchol.PopisekBitmap;
                // x is centred and clamped so the label stays inside the canvas; a 40-pixel label
                // for a vertex at X 10 would start at -10 and is moved to 0.
                if (zobrazitOhodnoceniVrcholu)
                {
                    SizeF tisk = gr.MeasureString(Math.Round(((VrcholDP)vrchol.Polozka).Ohodnoceni, Konstanty.Zaokrouhlovani).ToString(), gif.PopiskyFont);
                    float x = Math.Max((float)vrchol.Poloha.X - (Math.Max(popisekBmp.Width / 2, tisk.Width / 2)), 0);
                    if (x + Math.Max(popisekBmp.Width, tisk.Width) >= rozmeryPlatnaPriblizeni.X)
                        x = (float)(rozmeryPlatnaPriblizeni.X - 1 - Math.Max(popisekBmp.Width, tisk.Width));
                    // If the stack would start above 0, it moves below the circle, the diameter
                    // plus 2 below the centre.
                    float y = (float)vrchol.Poloha.Y - 2 * gif.PopiskyFont.SizeInPoints - gif.PrumerObrysKruhu - 9;
                    if (y < 0)
                        y = (float)vrchol.Poloha.Y + gif.PrumerObrysKruhu + 2;
                    float ohodnoceni = y + popisekBmp.Height;
                    float ohodnoceniX;
                    if (popisekBmp.Width < tisk.Width)
                    {
                        ohodnoceniX = x;
                        x = x + tisk.Width / 2 - popisekBmp.Width / 2;
                    }
                    else
                    {
                        ohodnoceniX = x + popisekBmp.Width / 2 - tisk.Width / 2;
                    }
                    // Highlighted vertices get their label and weight on rectangles filled with
                    // the highlight brush.
                    if (zvyraznit)
                    {
                        gr.FillRectangle(vyplnBrush, (int)x, (int)y, popisekBmp.Width, popisekBmp.Height);
                        gr.FillRectangle(vyplnBrush, (int)ohodnoceniX, (int)ohodnoceni, tisk.Width, tisk.Height);
                    }

                    // The label is a prepared bitmap; the weight is drawn as rounded text under
                    // it.
                    gr.DrawImageUnscaled(popisekBmp, (int)x, (int)y);
                    gr.DrawString(Math.Round(((VrcholDP)vrchol.Polozka).Ohodnoceni, Konstanty.Zaokrouhlovani).ToString(), gif.PopiskyFont, gif.PopiskyBrush, ohodnoceniX, ohodnoceni);
                }
                else
                {
                    float x = Math.Max((float)vrchol.Poloha.X - (popisekBmp.Width / 2), 0);
                    if (x + popisekBmp.Width >= rozmeryPlatnaPriblizeni.X)
                        x = (float)(rozmeryPlatnaPriblizeni.X - 1 - popisekBmp.Width);
                    float y = (float)vrchol.Poloha.Y - gif.PopiskyFont.SizeInPoints - gif.PrumerObrysKruhu - 2;
                    if (y < 0)
                        y = (float)vrchol.Poloha.Y + gif.PrumerObrysKruhu + 2;

                    if (zvyraznit)
                        gr.FillRectangle(vyplnBrush, (int)x, (int)y, popisekBmp.Width, popisekBmp.Height);
                    gr.DrawImageUnscaled(popisekBmp, (int)x, (int)y);
                }

            }
            else if (zobrazitOhodnoceniVrcholu)
            {
                // A weight without a label takes the label's place above the circle.
                SizeF tisk = gr.MeasureString(Math.Round(((VrcholDP)vrchol.Polozka).Ohodnoceni, Konstanty.Zaokrouhlovani).ToString(), gif.PopiskyFont);
                float x = Math.Max((float)vrchol.Poloha.X - (tisk.Width / 2), 0);
                if (x + tisk.Width >= rozmeryPlatnaPriblizeni.X)
                    x = (float)rozmeryPlatnaPriblizeni.X - tisk.Width;
                float y = (float)vrchol.Poloha.Y - gif.PopiskyFont.SizeInPoints - gif.PrumerObrysKruhu - 2;
                if (y < 0)
                    y = (float)vrchol.Poloha.Y + gif.PrumerObrysKruhu + 2;
                if (zvyraznit)
                    gr.FillRectangle(vyplnBrush, (int)x, (int)y, tisk.Width, tisk.Height);
                gr.DrawString(Math.Round(((VrcholDP)vrchol.Polozka).Ohodnoceni, Konstanty.Zaokrouhlovani).ToString(), gif.PopiskyFont, gif.PopiskyBrush, x, y);
            }
        }

        //Vykreslí hranu do bitmapy
        void vykresliHranu(PolozkaHranaGuiGraf hrana, Graphics gr, Pen hranaPen, bool zvyraznit)
        {
            // Draws the edge as a Bézier or a straight line and finds the midpoint that its label
            // and weight are anchored to.
            Bod[] kontrPrvek = hrana.BodyKrivka;
            Bod stred;
            if (hrana.Krivka)
            {
                gr.DrawBezier(hranaPen, kontrPrvek[0].ToPointF(), kontrPrvek[1].ToPointF(), kontrPrvek[2].ToPointF(), kontrPrvek[3].ToPointF());
                stred = dejBodUprostredBeziery(kontrPrvek);
            }
            else
            {
                gr.DrawLine(hranaPen, kontrPrvek[0].ToPointF(), kontrPrvek[3].ToPointF());
                stred = (kontrPrvek[0] + kontrPrvek[3]) / 2;
            }

            //zobrazení popisku a ohodnocení hrany
            if (popisky)
            {
                Bitmap popisekBmp = hrana.PopisekBitmap;
                SizeF tisk = gr.MeasureString(Math.Round(((HranaDP)hrana.Polozka).Ohodnoceni, Konstanty.Zaokrouhlovani).ToString(), gif.PopiskyFont);
                float x = Math.Max((float)stred.X - (Math.Max(popisekBmp.Width / 2, tisk.Width / 2)), 0);
                if (x + Math.Max(popisekBmp.Width, tisk.Width) >= rozmeryPlatnaPriblizeni.X)
                    x = (float)(rozmeryPlatnaPriblizeni.X - Math.Max(popisekBmp.Width, tisk.Width));
                float y = (float)stred.Y - popisekBmp.Height;
                if (y < 0)
                    y = 0;
                else if (y + popisekBmp.Height + tisk.Height > rozmeryPlatnaPriblizeni.Y)
                    y = (float)rozmeryPlatnaPriblizeni.Y - (popisekBmp.Height + tisk.Height);
                float ohodnoceniX = x + popisekBmp.Width / 2 - tisk.Width / 2;
                float ohodnoceniY = y + tisk.Height;
                // Highlighted edges get label and weight backgrounds in the pen's colour.
                if (zvyraznit)
                {
                    gr.FillRectangle(new SolidBrush(hranaPen.Color), (int)x, (int)y, popisekBmp.Width, popisekBmp.Height);
                    if (zobrazitOhodnoceniHran)
                        gr.FillRectangle(new SolidBrush(hranaPen.Color), (int)ohodnoceniX, (int)ohodnoceniY, tisk.Width, tisk.Height);
                }

                gr.DrawImageUnscaled(popisekBmp, (int)x, (int)y);
                //pokud je požadováno zobrazení ohodnocení
                if (zobrazitOhodnoceniHran)
                    gr.DrawString(Math.Round(((HranaDP)hrana.Polozka).Ohodnoceni, Konstanty.Zaokrouhlovani).ToString(), gif.PopiskyFont, gif.PopiskyBrush, ohodnoceniX, ohodnoceniY);
            }
            //pokud je požadováno zobrazení ohodnocení
            else if (zobrazitOhodnoceniHran)
            {
                // A weight alone is centred on the midpoint and clamped into the canvas.
                SizeF tisk = gr.MeasureString(Math.Round(((HranaDP)hrana.Polozka).Ohodnoceni, Konstanty.Zaokrouhlovani).ToString(), gif.PopiskyFont);
                float x = Math.Max((float)stred.X - (tisk.Width / 2), 0);
                if (x + tisk.Width >= rozmeryPlatnaPriblizeni.X)
                    x = (float)(rozmeryPlatnaPriblizeni.X - 1 - tisk.Width);
                float y = (float)stred.Y - tisk.Height / 2;
                if (y < 0)
                    y = 0;
                else if (y + tisk.Height > rozmeryPlatnaPriblizeni.Y)
                    y = (float)rozmeryPlatnaPriblizeni.Y - tisk.Height;
                if (zvyraznit)
                    gr.FillRectangle(new SolidBrush(hranaPen.Color), (int)x, (int)y, tisk.Width, tisk.Height);
                gr.DrawString(Math.Round(((HranaDP)hrana.Polozka).Ohodnoceni, Konstanty.Zaokrouhlovani).ToString(), gif.PopiskyFont, gif.PopiskyBrush, x, y);
            }
        }

        //Vypočte bod uprostřed Bézierovy křivky
        Bod dejBodUprostredBeziery(Bod[] bodyBezierovyKrivky)
        {
            // Splits the cubic Bézier at t = 0.5 by repeatedly halving between neighbouring
            // points. For (0,0), (0,10), (10,10), (10,0) the steps give (0,5), (10,5), (5,10),
            // then (2.5,7.5) and (7.5,7.5), and finally (5,7.5).
            Bod tmpQ0 = (bodyBezierovyKrivky[0] + bodyBezierovyKrivky[1]) / 2;
            Bod tmpQ1 = (bodyBezierovyKrivky[2] + bodyBezierovyKrivky[3]) / 2;
            Bod tmpQ2 = (bodyBezierovyKrivky[1] + bodyBezierovyKrivky[2]) / 2;
            Bod tmpR0 = (tmpQ0 + tmpQ2) / 2;
            Bod tmpR1 = (tmpQ1 + tmpQ2) / 2;
            // The result equals (P0 + 3·P1 + 3·P2 + P3) / 8, the curve's point at parameter 0.5,
            // which is not in general the midpoint by arc length.
            return (tmpR0 + tmpR1) / 2;
        }
    }
}
