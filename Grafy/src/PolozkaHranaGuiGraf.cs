/*
 * Keeps an edge's on-canvas geometry. The geometry is four cubic Bezier points in zoomed canvas
 * coordinates, a bounding box, and, for curved edges and loops, a bitmap used for hit testing. The
 * constructor draws a straight line when the two vertices share no edge, a randomly bent curve
 * when they already share one, and a random loop when both ends are the same vertex. Zooming,
 * moving, setting control points and reversing all recompute the two end points so they sit on the
 * vertex outlines. Each then calls nastavHranicniObalkuAVykresliOblastVyberu to rebuild the box
 * and bitmap. Hit testing reads that bitmap for curves and uses distance from a line for straight
 * edges.
 */
namespace Grafy
{
    using KnihovnaTrid;
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Security.Permissions;

    [Serializable]
    internal class PolozkaHranaGuiGraf : PolozkaGuiGraf
    {
        private HranaDP hrana;
        /// <summary>
        /// True for curves and loops. It chooses between the bitmap hit test and the line-distance
        /// hit test, and between keeping or recomputing the control points.
        /// </summary>
        private bool krivka;
        [NonSerialized]
        private Bitmap oblastVyberu;
        /// <summary>
        /// Index 0 is the start on the start vertex's outline, indexes 1 and 2 are the Bezier
        /// control points, and index 3 is the end on the end vertex's outline, all already
        /// multiplied by priblizeni.
        /// </summary>
        private KnihovnaTrid.Bod[] bodyKrivka;   //priblizeno
        [NonSerialized]
        private float magnetismusSCarou;
        [NonSerialized]
        private float vzdalKonceSipekOdStreduVrcholu;
        private PolozkaVrcholGuiGraf[] incVrcholy;

        public KnihovnaTrid.Bod[] BodyKrivka
        {
            get { return bodyKrivka; }
        }

        public override object Polozka
        {
            get { return hrana; }
        }

        public PolozkaVrcholGuiGraf[] IncidentniVrcholy
        {
            get { return incVrcholy; }
        }

        public bool Krivka
        {
            get { return krivka; }
        }



        public PolozkaHranaGuiGraf(HranaDP hrana, float priblizeni, GrafickeInformaceGrafu gif, float magnetismus, PolozkaVrcholGuiGraf[] incVrcholy, Bod rozmeryPlatna)
        {
            #region inicializace
            // Vertex positions are unzoomed, so they are scaled here to put all curve points in
            // canvas coordinates.
            Bod pocatekPoz = hrana.PocatecniVrchol.Poloha * priblizeni;
            Bod konecPoz = hrana.KoncovyVrchol.Poloha * priblizeni;

            // For example, a circle diameter of 20 and an outline pen width of 2 give 10 + 1 = 11.
            vzdalKonceSipekOdStreduVrcholu = gif.PrumerObrysKruhu / 2 + gif.VrcholObrysPen.Width / 2;
            this.hrana = hrana;
            this.priblizeni = priblizeni;
            // For example, a magnetismus of 3 and an edge pen width of 2 give a tolerance of 4
            // pixels on each side of the line.
            magnetismusSCarou = magnetismus + gif.HranaPen.Width / 2;
            this.incVrcholy = incVrcholy;
            #endregion


            #region vytvoreni bodu krivek a hranicni obalky
            Bod vektor;
            if (hrana.PocatecniVrchol != hrana.KoncovyVrchol)
            {
                vektor = konecPoz - pocatekPoz;

                // A second edge between the same vertices gets bent so that it does not lie on top
                // of an existing one.
                if (this.pocetHranMeziVrcholy() > 0) //krivka
                {
                    krivka = true;
                    Random rGen = new Random();
                    // (Y, -X) is perpendicular to the edge direction. Its length is then scaled by
                    // a random factor from 0.1 to 0.5, with a random sign that picks the side.
                    Bod odchylka = new Bod(vektor.Y, -vektor.X);
                    odchylka *= (0.1 + rGen.NextDouble() * 0.4) * (rGen.Next(2) == 1 ? 1 : -1);
                    // The control points sit at one third and two thirds of the way along, both
                    // pushed sideways by the same offset. The null ends are filled in below.
                    bodyKrivka = new Bod[] { null, pocatekPoz + (vektor / 3) + odchylka, konecPoz - vektor / 3 + odchylka, null };

                    vektor = bodyKrivka[1] - pocatekPoz;
                    // The start is pushed from the vertex centre toward the first control point by
                    // the outline radius, so the edge leaves along the curve's tangent.
                    bodyKrivka[0] = pocatekPoz + (vektor / Math.Sqrt(Math.Pow(vektor.X, 2) + Math.Pow(vektor.Y, 2))) * vzdalKonceSipekOdStreduVrcholu;
                    vektor = bodyKrivka[2] - konecPoz;
                    bodyKrivka[3] = konecPoz + (vektor / Math.Sqrt(Math.Pow(vektor.X, 2) + Math.Pow(vektor.Y, 2))) * vzdalKonceSipekOdStreduVrcholu;
                }
                else //prima cara
                {
                    // For example, from (0,0) to (30,40) with a radius of 10, the unit vector is
                    // (0.6,0.8). The ends become (6,8) and (24,32), and the control points become
                    // (10,13.33) and (20,26.67).
                    vektor /= Math.Sqrt(Math.Pow(vektor.X, 2) + Math.Pow(vektor.Y, 2));

                    bodyKrivka = new Bod[] { pocatekPoz + vektor * vzdalKonceSipekOdStreduVrcholu, pocatekPoz + (konecPoz - pocatekPoz) / 3, pocatekPoz + (konecPoz - pocatekPoz) / 3 * 2, konecPoz - vektor * vzdalKonceSipekOdStreduVrcholu };
                }
            }
            else //smyčka
            {
                krivka = true;
                Random rGen = new Random();
                Double phi = Math.PI / 3;
                // Next's upper bound is exclusive, so the loop reaches 120 to 139 pixels beyond
                // the outline.
                int odsuvVrcholu = rGen.Next(120, 140);
                // A zero vector is redrawn because the normalization below would divide by zero.
                do
                    vektor = new Bod(rGen.Next(-20, 20), rGen.Next(-20, 20));
                while (vektor.X == 0 && vektor.Y == 0);
                vektor /= Math.Sqrt(Math.Pow(vektor.X, 2) + Math.Pow(vektor.Y, 2));
                // vektor2 is vektor rotated by pi/3, so the two ends of the loop leave the vertex
                // 60 degrees apart.
                Bod vektor2 = new Bod(vektor.X * Math.Cos(phi) - vektor.Y * Math.Sin(phi), vektor.X * Math.Sin(phi) + vektor.Y * Math.Cos(phi));  //postaveni o pi/3 pomoci matice rotace pzn: souradnice y jsou jakoby otocene kvuli prevratu osy y, proto ve druhem radku kosinus predchozi sinus
                Bod bod2 = pocatekPoz + vektor * (vzdalKonceSipekOdStreduVrcholu + odsuvVrcholu);
                // The control points are clamped into the canvas, from 0 to size minus 1, so the
                // loop stays inside the visible area.
                bod2.X = Math.Max(0, Math.Min(bod2.X, rozmeryPlatna.X - 1));
                bod2.Y = Math.Max(0, Math.Min(bod2.Y, rozmeryPlatna.Y - 1));
                Bod bod3 = pocatekPoz + vektor2 * (vzdalKonceSipekOdStreduVrcholu + odsuvVrcholu);
                bod3.X = Math.Max(0, Math.Min(bod3.X, rozmeryPlatna.X - 1));
                bod3.Y = Math.Max(0, Math.Min(bod3.Y, rozmeryPlatna.Y - 1));
                bodyKrivka = new Bod[] { pocatekPoz + vektor * vzdalKonceSipekOdStreduVrcholu, bod2, bod3, pocatekPoz + vektor2 * vzdalKonceSipekOdStreduVrcholu };
            }
            // This must run after every point is final, because the box and the bitmap are derived
            // from bodyKrivka.
            this.nastavHranicniObalkuAVykresliOblastVyberu();
            #endregion

            VytvorPopisek(gif);
        }

        /// <summary>
        /// The points are deep-copied so that moving the copy leaves the source unchanged, and the
        /// bitmap is cloned so each item disposes only its own.
        /// </summary>
        public PolozkaHranaGuiGraf(PolozkaHranaGuiGraf polozkaCopyFrom, HranaDP novaHrana, PolozkaVrcholGuiGraf[] incVrcholy)
        {
            #region copy constructor

            bodyKrivka = new Bod[4];
            bodyKrivka[0] = new Bod(polozkaCopyFrom.bodyKrivka[0].X, polozkaCopyFrom.bodyKrivka[0].Y);
            bodyKrivka[1] = new Bod(polozkaCopyFrom.bodyKrivka[1].X, polozkaCopyFrom.bodyKrivka[1].Y);
            bodyKrivka[2] = new Bod(polozkaCopyFrom.bodyKrivka[2].X, polozkaCopyFrom.bodyKrivka[2].Y);
            bodyKrivka[3] = new Bod(polozkaCopyFrom.bodyKrivka[3].X, polozkaCopyFrom.bodyKrivka[3].Y);
            hrana = novaHrana;
            hranicniObalka = polozkaCopyFrom.hranicniObalka;
            this.incVrcholy = incVrcholy;
            krivka = polozkaCopyFrom.krivka;
            magnetismusSCarou = polozkaCopyFrom.magnetismusSCarou;
            if (polozkaCopyFrom.oblastVyberu != null)
                oblastVyberu = (Bitmap)polozkaCopyFrom.oblastVyberu.Clone();
            priblizeni = polozkaCopyFrom.priblizeni;
            vzdalKonceSipekOdStreduVrcholu = polozkaCopyFrom.vzdalKonceSipekOdStreduVrcholu;

            #endregion
        }

        public override bool LeziBodVeVyberuPolozky(KnihovnaTrid.Bod bod)
        {
            KnihovnaTrid.Bod posPixelu, normObecneRovnice, mPrima;
            double f;
            #region kridla
            if (krivka)
            {
                // The point is converted into bitmap coordinates and clamped so GetPixel stays in
                // range. A point outside the box therefore reads the nearest edge pixel.
                posPixelu = bod - hranicniObalka.HorniLevy;
                posPixelu.X = Math.Max(0, posPixelu.X);
                posPixelu.X = Math.Min(oblastVyberu.Width - 1, posPixelu.X);
                posPixelu.Y = Math.Max(0, posPixelu.Y);
                posPixelu.Y = Math.Min(oblastVyberu.Height - 1, posPixelu.Y);
                Color barva = oblastVyberu.GetPixel((int)posPixelu.X, (int)posPixelu.Y);
                // ARGB values are compared because Color equality also compares the colour's name,
                // and a pixel read by GetPixel never equals the named Color.Black.
                if (barva.ToArgb() == Color.Black.ToArgb())
                    return true;
            }
            #endregion
            #region prcare
            else
            {
                // (y0 - y3, x3 - x0) is a normal of the line through the two ends, giving the
                // general equation ax + by + c = 0.
                normObecneRovnice = new Bod(bodyKrivka[0].Y - bodyKrivka[3].Y, bodyKrivka[3].X - bodyKrivka[0].X);

                mPrima = bodyKrivka[0];
                // This is the perpendicular distance from the point to the infinite line through
                // bodyKrivka[0] and bodyKrivka[3], with c = -a*mx - b*my taken from point mPrima.
                f = Math.Abs(normObecneRovnice.X * bod.X + normObecneRovnice.Y * bod.Y + (-normObecneRovnice.X * mPrima.X - normObecneRovnice.Y * mPrima.Y)) / Math.Sqrt(Math.Pow(normObecneRovnice.X, 2) + Math.Pow(normObecneRovnice.Y, 2));
                if (f <= magnetismusSCarou)
                    return true;
            }
            #endregion

            return false;
        }

        public override void PrepoctiHranicniObalku(float priblizeni, GrafickeInformaceGrafu gif, float magnetismus)
        {
            this.magnetismusSCarou = magnetismus + gif.HranaPen.Width / 2;
            vzdalKonceSipekOdStreduVrcholu = gif.PrumerObrysKruhu / 2 + gif.VrcholObrysPen.Width / 2;
            KnihovnaTrid.Bod vektor;
            // For example, zooming from 1 to 2 gives a ratio of 2, so a control point at (10,13)
            // moves to (20,26).
            double pomer = priblizeni / this.priblizeni;

            #region posunuti bodu
            if (krivka)
            {
                Bod pocatekPoz = hrana.PocatecniVrchol.Poloha * priblizeni;
                Bod konecPoz = hrana.KoncovyVrchol.Poloha * priblizeni;

                bodyKrivka[1] *= pomer;
                bodyKrivka[2] *= pomer;
                vektor = bodyKrivka[1] - pocatekPoz;
                // Only the control points are scaled. The ends are recomputed from the new vertex
                // positions so they land on the outline again.
                vektor /= Math.Sqrt(Math.Pow(vektor.X, 2) + Math.Pow(vektor.Y, 2));
                bodyKrivka[0] = pocatekPoz + vektor * vzdalKonceSipekOdStreduVrcholu;
                vektor = konecPoz - bodyKrivka[2];
                vektor /= Math.Sqrt(Math.Pow(vektor.X, 2) + Math.Pow(vektor.Y, 2));
                bodyKrivka[3] = konecPoz - vektor * vzdalKonceSipekOdStreduVrcholu;
            }
            else
            {
                // The direction uses unzoomed positions, which gives the same unit vector because
                // zoom scales both coordinates equally.
                vektor = hrana.KoncovyVrchol.Poloha - hrana.PocatecniVrchol.Poloha;
                vektor /= Math.Sqrt(Math.Pow(vektor.X, 2) + Math.Pow(vektor.Y, 2));

                bodyKrivka[0] = hrana.PocatecniVrchol.Poloha * priblizeni + vektor * vzdalKonceSipekOdStreduVrcholu;
                bodyKrivka[3] = hrana.KoncovyVrchol.Poloha * priblizeni - vektor * vzdalKonceSipekOdStreduVrcholu;
                bodyKrivka[1] *= pomer;
                bodyKrivka[2] *= pomer;
            }
            #endregion

            // The stored zoom is updated only after pomer has used the old value. The box is
            // rebuilt last, from the final points.
            this.priblizeni = priblizeni;
            VytvorPopisek(gif);
            nastavHranicniObalkuAVykresliOblastVyberu();
        }

        public override void PosunPolozku(Bod posun)
        {
            KnihovnaTrid.Bod vektor;

            #region posun vrcholu
            // The vertices' current positions are read, so the vertex positions should already be
            // updated when this runs.
            Bod pocatekPoz = hrana.PocatecniVrchol.Poloha * priblizeni;
            Bod konecPoz = hrana.KoncovyVrchol.Poloha * priblizeni;

            #region posunuti bodu krivek
            if (krivka)
            {
                // For a curve, the control points follow the shift. For a straight edge, posun is
                // ignored and the control points are put back at the thirds.
                bodyKrivka[1] += posun;
                bodyKrivka[2] += posun;
            }
            else
            {
                bodyKrivka[1] = pocatekPoz + (konecPoz - pocatekPoz) / 3;
                bodyKrivka[2] = pocatekPoz + (konecPoz - pocatekPoz) / 3 * 2;
            }
            #endregion

            // In both cases the ends are re-aimed at the control points so they stay on the vertex
            // outlines.
            vektor = bodyKrivka[1] - pocatekPoz;
            vektor /= Math.Sqrt(Math.Pow(vektor.X, 2) + Math.Pow(vektor.Y, 2));
            bodyKrivka[0] = pocatekPoz + vektor * vzdalKonceSipekOdStreduVrcholu;
            vektor = konecPoz - bodyKrivka[2];
            vektor /= Math.Sqrt(Math.Pow(vektor.X, 2) + Math.Pow(vektor.Y, 2));
            bodyKrivka[3] = konecPoz - vektor * vzdalKonceSipekOdStreduVrcholu;
            #endregion

            nastavHranicniObalkuAVykresliOblastVyberu();
        }

        public void NastavKontrolniBody(Bod bod2, Bod bod3)
        {
            #region nastaveni bodu
            // Setting control points always turns a straight edge into a curve.
            if (!krivka)
                krivka = true;
            // A null argument leaves that control point where it was.
            if (bod2 != null)
                bodyKrivka[1] = bod2;
            if (bod3 != null)
                bodyKrivka[2] = bod3;
            #endregion

            #region prepocitani posunu
            Bod vektor;
            Bod pocatekPoz = hrana.PocatecniVrchol.Poloha * priblizeni;
            Bod konecPoz = hrana.KoncovyVrchol.Poloha * priblizeni;

            vektor = bodyKrivka[1] - pocatekPoz;
            vektor /= Math.Sqrt(Math.Pow(vektor.X, 2) + Math.Pow(vektor.Y, 2));
            bodyKrivka[0] = pocatekPoz + vektor * vzdalKonceSipekOdStreduVrcholu;
            vektor = konecPoz - bodyKrivka[2];
            vektor /= Math.Sqrt(Math.Pow(vektor.X, 2) + Math.Pow(vektor.Y, 2));
            bodyKrivka[3] = konecPoz - vektor * vzdalKonceSipekOdStreduVrcholu;
            #endregion

            nastavHranicniObalkuAVykresliOblastVyberu();
        }

        /// <summary>
        /// Used after a vertex moves. A curve keeps its control points and has only its ends
        /// recomputed, while a straight edge is rebuilt entirely from the two vertex positions.
        /// </summary>
        public void PrepoctiPosunVrcholu()
        {
            Bod vektor;
            Bod pocatekPoz = hrana.PocatecniVrchol.Poloha * priblizeni;
            Bod konecPoz = hrana.KoncovyVrchol.Poloha * priblizeni;

            if (krivka)
            {
                vektor = bodyKrivka[1] - pocatekPoz;
                vektor /= Math.Sqrt(Math.Pow(vektor.X, 2) + Math.Pow(vektor.Y, 2));
                bodyKrivka[0] = pocatekPoz + vektor * vzdalKonceSipekOdStreduVrcholu;
                vektor = konecPoz - bodyKrivka[2];
                vektor /= Math.Sqrt(Math.Pow(vektor.X, 2) + Math.Pow(vektor.Y, 2));
                bodyKrivka[3] = konecPoz - vektor * vzdalKonceSipekOdStreduVrcholu;
            }
            else
            {
                vektor = konecPoz - pocatekPoz;
                vektor /= Math.Sqrt(Math.Pow(vektor.X, 2) + Math.Pow(vektor.Y, 2));
                bodyKrivka[0] = pocatekPoz + vektor * vzdalKonceSipekOdStreduVrcholu;
                bodyKrivka[1] = pocatekPoz + (konecPoz - pocatekPoz) / 3;
                bodyKrivka[2] = pocatekPoz + (konecPoz - pocatekPoz) / 3 * 2;
                bodyKrivka[3] = konecPoz - vektor * vzdalKonceSipekOdStreduVrcholu;
            }
            nastavHranicniObalkuAVykresliOblastVyberu();
        }

        public void ZmenOrientaci()
        {
            // Swapping both ends and both control points draws the same shape in the opposite
            // direction, so the arrow ends up at the other vertex.
            Array.Reverse(incVrcholy);

            KnihovnaTrid.Bod t = bodyKrivka[0];
            bodyKrivka[0] = bodyKrivka [3];
            bodyKrivka[3] = t;

            t = bodyKrivka[1];
            bodyKrivka[1] = bodyKrivka[2];
            bodyKrivka[2] = t;
            nastavHranicniObalkuAVykresliOblastVyberu();

            hrana.ZmenOrientaciHrany();
        }

        private int pocetHranMeziVrcholy()
        {
            // Counts the edges incident to both vertices, using the same intersection as
            // GrafDP.DejHranyMeziVrcholy.
            return hrana.PocatecniVrchol.IncidentniHrany.Intersect(hrana.KoncovyVrchol.IncidentniHrany).ToArray().Length;
        }

        private void nastavHranicniObalkuAVykresliOblastVyberu()
        {
            if (krivka)
            {
                // The box is the minimum and maximum X and Y of all four points, widened by the
                // tolerance, and is passed as min X, min Y, max X, max Y.
                double x1 = Math.Min(Math.Min(bodyKrivka[0].X, bodyKrivka[1].X), Math.Min(bodyKrivka[2].X, bodyKrivka[3].X)) - magnetismusSCarou;
                double y2 = Math.Max(Math.Max(bodyKrivka[0].X, bodyKrivka[1].X), Math.Max(bodyKrivka[2].X, bodyKrivka[3].X)) + magnetismusSCarou;
                double y1 = Math.Min(Math.Min(bodyKrivka[0].Y, bodyKrivka[1].Y), Math.Min(bodyKrivka[2].Y, bodyKrivka[3].Y)) - magnetismusSCarou;
                double x2 = Math.Max(Math.Max(bodyKrivka[0].Y, bodyKrivka[1].Y), Math.Max(bodyKrivka[2].Y, bodyKrivka[3].Y)) + magnetismusSCarou;
                hranicniObalka = new HranicniObalka(x1, y1, y2, x2);

                #region vykresleni obrazu hodnot na pixely
                if (oblastVyberu != null)
                    oblastVyberu.Dispose();
                // The bitmap's size is the box's width and height, truncated to whole pixels.
                oblastVyberu = new System.Drawing.Bitmap((int)(y2 - x1), (int)(x2 - y1));
                Graphics g = Graphics.FromImage(oblastVyberu);
                // A pen twice the tolerance wide marks every pixel within magnetismusSCarou of the
                // curve, with the points shifted so the box corner becomes the bitmap origin.
                using (Pen oblastVyberuPen = new Pen(Color.Black, magnetismusSCarou * 2))
                    g.DrawBezier(oblastVyberuPen,
                                (bodyKrivka[0] - hranicniObalka.HorniLevy).ToPointF(),
                                (bodyKrivka[1] - hranicniObalka.HorniLevy).ToPointF(),
                                (bodyKrivka[2] - hranicniObalka.HorniLevy).ToPointF(),
                                (bodyKrivka[3] - hranicniObalka.HorniLevy).ToPointF());
                g.Dispose();
                #endregion
            }
            else
            {
                // A straight edge needs no bitmap because its hit test uses line distance, so only
                // the box around the two ends is kept.
                hranicniObalka = new HranicniObalka(Math.Min(bodyKrivka[0].X, bodyKrivka[3].X) - magnetismusSCarou,
                                                     Math.Min(bodyKrivka[0].Y, bodyKrivka[3].Y) - magnetismusSCarou,
                                                     Math.Max(bodyKrivka[0].X, bodyKrivka[3].X) + magnetismusSCarou,
                                                     Math.Max(bodyKrivka[0].Y, bodyKrivka[3].Y) + magnetismusSCarou);
            }
        }
    }
}
