using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using KnihovnaTrid;

namespace Grafy
{
    /// <summary>
    /// Abstraktna trieda pre graficke zobrazenie a editaciu grafu na platne
    /// </summary>
    abstract class GuiGraf
    {
//--------------------------------------DEFINICIA TYPOV---------------------------------------------
        /// <summary>
        /// Pole vsetkych poloziek grafu(aj grafu v editaci, aj grafu v algoritme)
        /// </summary>
        protected PolozkaGuiGraf[] polozky = new PolozkaGuiGraf[0];

//---------------------------------------ATRIBUTY----------------------------------------------
        protected GrafDP graf;              //aktualne zobrazeny graf
        protected Form rodicForm;           //form na ktorom sa graf nachadza
        protected Bod rozmeryPlatna;        //rozmery platna bez modifikacie pomocou priblizovania/oddlalzovania

        protected Bod rozmeryPlatnaPriblizeni; //rozmery platna K*rozmery kde K je aktualna hodnota priblizenia/oddalenia   

        protected float priblizeni = 1;            //priblizenie/oddalenie aktaulneho grafu
        protected GrafickeInformaceGrafu gif;          //grafcke informace aktualneho grafu

        protected PracovniNastroj pracovniNastroj;     //pomocny parameter, ktory definuje pracovny nastroj 

        protected bool popisky;                        //zobrazenie textovych popiskov
        protected float magnetismus;                   //aktualna hodnota magnetizmu

        protected PolozkaGuiGraf[] oznacenePolozky;        //polozky, ktore su oznacene klinutim mysi

        protected PolozkaGuiGraf[] oznacenePolozkyAlgoritmus;  //polozky, ktore su oznacene priamo algoritmom

        protected PolozkaGuiGraf polozkaPodMysi;           //polozka nad ktorou sa nachadza mys, je null ak mys nie je nad polozkou

        protected Cursor hranyCursor = Cursors.Default;        //kurzor pri hranovom nastroji
        protected Cursor vrcholyCursor = Cursors.Default;      //kurzor pocas prace s vrcholovym nastojom
        protected Cursor gumaCursor = Cursors.Default;         //kurzor pocas prace s nastojom guma

        protected Bod[] bodyPosun;                             //pouziva sa pocas posunu polozky, aby sa moc kontrolovat ci sa dana polozka neocitla mimo plochu kreslenia

        protected bool probihaAlgoritmus;                      //je aktualne spusteny algoritmus?

        protected bool zobrazitOhodnoceniHran;                 //zobrazenie ohodnoteni hran
        protected bool zobrazitOhodnoceniVrcholu;              //zobrazenie ohodnoteni vrcholov

        protected Dictionary<object, PolozkaGuiGraf> prvkyGrafuPolozkyGuiGraf; //priradenie prvkov grafu k polozkam GUI grafu

        protected byte bodEditaceHrany;                        //bod hrany, ktory sa prave edituje

        protected Timer casovac = new Timer();                 //casovac

//-----------------UDALOSTI--------------------
        /// <summary>
        /// Udalost pre hybanie mysou na platne
        /// </summary>
        public event GrafMouseMoveEventHandler GrafMouseMove;
        /// <summary>
        /// Udalost pre zmeny grafu
        /// </summary>
        public event EventHandler ZmenaGrafu;
        /// <summary>
        /// Udalost pre hybanie mysou na platnom pocas behu algoritmu
        /// </summary>
        public event GrafAlgoritmusMouseDownHandler GrafAlgoritmusMouseDown;
//-------------------------KONIEC-------------------------

        /// <summary>
        /// Grafcke informacie grafu
        /// </summary>
        public GrafickeInformaceGrafu GrafickeInformaceGrafu
        {
            get { return gif;}
            set
            {
                // Only pen widths and the circle outline diameter change how large an item's
                // bounding box is, so only a change in one of them forces every box to be
                // recomputed.
                if (gif.HranaPen.Width != value.HranaPen.Width || gif.VrcholObrysPen.Width != value.VrcholObrysPen.Width ||
                    gif.PrumerObrysKruhu != value.PrumerObrysKruhu)
                //zmenil sa rozmer objektov a teda hranica oblzky
                {
                    // The incoming settings are cloned, so later changes the caller makes to its
                    // own object do not reach this graph until the property is set again.
                    gif = (GrafickeInformaceGrafu)value.Clone();
                    prepocitejHranicniObalky();            
                }
                else if(gif.PopiskyFont != value.PopiskyFont) //zmenil sa iba font popisku
                {
                    gif = (GrafickeInformaceGrafu)value.Clone();
                    foreach (PolozkaGuiGraf polozka in polozky)
                        polozka.VytvorPopisek(gif);                     
                }
                else
                    gif = (GrafickeInformaceGrafu)value.Clone();

                // The arrow caps are set on the new pens once they are copied in.
                if (graf.OrientovanyGraf)
                {
                    gif.HranaPen.EndCap = LineCap.ArrowAnchor;
                    gif.ZvyraznenaHranaPen.EndCap = LineCap.ArrowAnchor;
                    gif.AlgoritmusHranaPen.EndCap = LineCap.ArrowAnchor;
                }

                // Every branch ends with a redraw and a change notification, including the case
                // where nothing that matters was changed.
                prekresliGraf();
                onZmenaGrafu(new EventArgs());
            }
        }

//-------------------Abstraktne atributy--------------------------
        /// <summary>
        /// Atribut sluzi pre pristup k modifikacii je aktualneho priblizenia 
        /// </summary>
        public abstract float Priblizeni{get;set;}

        /// <summary>
        /// Rozemry platna
        /// </summary>
        public abstract Bod RozmeryPlochy { get; set; }

        /// <summary>
        /// Aktualny obrazek grafu
        /// </summary>
        public abstract Bitmap ObrazekGrafu { get; }

        /// <summary>
        /// Pracovny nastroj 
        /// </summary>
        public abstract PracovniNastroj PracovniNastroj{get;set;}

        /// <summary>
        /// Kurzor pre guma nastroj
        /// </summary>
        public Cursor GumaCursor
        {
            get{return gumaCursor;}
            set{gumaCursor = value;}
        }

        /// <summary>
        /// Kurzor pre hranovy nastroj
        /// </summary>
        public Cursor HranyCursor
        {
            get { return hranyCursor; }
            set { hranyCursor = value; }
        }

        /// <summary>
        /// Kurzor pri vrcholovom nastroji
        /// </summary>
        public Cursor VrcholyCursor
        {
            get { return vrcholyCursor; }
            set { vrcholyCursor = value; }
        }

        /// <summary>
        /// Urcuje ci sa ma zobrazit text poloziek
        /// </summary>
        public bool Popisky
        {
            get { return popisky;}
            set
            {
                popisky = value;
                prekresliGraf();
            }
        }

        /// <summary>
        /// Magnetizmus
        /// </summary>
        public float Magnetismus
        {
            get{return magnetismus;}
            set 
            {
                magnetismus = value;
                // Magnetism takes part in every bounding box, so changing it recomputes all the
                // boxes, but the canvas is not redrawn here.
                prepocitejHranicniObalky();
            }
        }

        /// <summary>
        /// Vracia graf, ktory je aktualne zobrazeny
        /// </summary>
        public GrafDP Graf
        {
            get { return graf; }
        }

        /// <summary>
        /// Urcuje ci prave prebieha algoritmus, pri zmene sa zrusia oznacene polozky
        /// </summary>
        public bool ProbihaAlgoritmus
        {
            get { return probihaAlgoritmus; }
            set
            {
                // Both selections are cleared whenever the flag is written, even when it is given
                // the value it already had.
                oznacenePolozky = new PolozkaGuiGraf[0];
                oznacenePolozkyAlgoritmus = new PolozkaGuiGraf[0];
                probihaAlgoritmus = value;
            }
        }

        /// <summary>
        /// Urcuje ci sa ma zobrazit ohodnotenie hran
        /// </summary>
        public bool ZobrazitOhodnoceniHran
        {
            get { return zobrazitOhodnoceniHran; }
            set
            {
                zobrazitOhodnoceniHran = value;
                prekresliGraf();
            }
        }

        /// <summary>
        /// Urcuje ci sa ma zobrazit ohodnotenie vrcholov
        /// </summary>
        public bool ZobrazitOhodnoceniVrcholu
        {
            get { return zobrazitOhodnoceniVrcholu; }
            // Unlike the edge weights flag, this setter does not redraw, so the change shows only
            // at the next redraw.
            set { zobrazitOhodnoceniVrcholu = value; }
        }

//--------------------------------------Pocatocne nastavenia grafu
        /// <summary>
        /// Oznaci vsetky polozky grafu
        /// </summary>
        public abstract void OznacVsechnyPolozky();

        /// <summary>
        /// Vykresli graf z pozadovaneho grafu descartovsych suradniciach
        /// </summary>
        /// <param name="graf">Graf, ktory ma byt vykresleny</param>
        /// <param name="sirka">Sirka, v pixeloch, vo ktorej sa vykresleny graf ma zmestit</param>
        /// <param name="vyska">Vyska, v pixeloch, vo ktorej sa vykresleny graf ma zmestit</param>
        public abstract void NastavStav(GrafDP graf, PolozkaGuiGraf[] polozky, double sirka, double vyska, GrafickeInformaceGrafu gif);

//--------------------priblizenie-----------------
        /// <summary>
        /// Provadi prepocet BBObalky polozky grafu na GUI grafe
        /// </summary>
        protected void prepocitejHranicniObalky()
        {
            if(polozky!=null)
                foreach (PolozkaGuiGraf polozka in polozky)
                    polozka.PrepoctiHranicniObalku(priblizeni, gif, magnetismus);
        }

        /// <summary>
        /// Vykresli graf z aktualnich udaju
        /// </summary>
        protected abstract void prekresliGraf();

//------------------------------Editovanie grafu-------------
        /// <summary>
        /// Prida polozku do grafu
        /// </summary>
        /// <param name="polozka">Polozka pre pridanie</param>
        protected void pridejPolozku(PolozkaGuiGraf polozka)
        {
            // The field starts as an empty array, so this branch runs only if the field was set to
            // null earlier, for example through NastavPolozky.
            if (polozky == null) //pridavanie polozky do prazdneho grafu
            {
                polozky = new PolozkaGuiGraf[1];
                polozky[0] = polozka;    
            }
            else
            {
                // The array grows by one per item, so adding n items costs O(n²) copying in total.
                Array.Resize(ref polozky, polozky.Length + 1);
                polozky[polozky.Length - 1] = polozka;
            }

            if (polozka is PolozkaHranaGuiGraf)
                graf.PridejHranu((HranaDP)polozka.Polozka);
            else
                graf.PridejVrchol((VrcholDP)polozka.Polozka);

            // Dictionary.Add throws if the same graph element is already registered, so an item
            // must not be added twice.
            prvkyGrafuPolozkyGuiGraf.Add(polozka.Polozka,polozka);
        }

        /// <summary>
        /// Odberie polozku
        /// </summary>
        /// <param name="polozka">Polozka pre odobratie</param>
        protected void odeberPolozku(PolozkaGuiGraf polozka)
        {
            if (polozky!=null)
            {
                //odobratie 
                polozky = polozky.Except(new PolozkaGuiGraf[] { polozka }).ToArray();
                // An edge is removed from the graph and from the edge lists of its vertices, but
                // its endpoint vertices stay where they are.
                if (polozka.Polozka is HranaDP) //odoberenie hrany
                {
                    graf.OdeberHranu((HranaDP)polozka.Polozka);
                    PolozkaVrcholGuiGraf[] incidVrcholy = ((PolozkaHranaGuiGraf)polozka).IncidentniVrcholy;
                    foreach (PolozkaVrcholGuiGraf incidVrchol in incidVrcholy)
                        incidVrchol.OdeberHrany(new PolozkaHranaGuiGraf[] { (PolozkaHranaGuiGraf)polozka });
                }
                else//odoberanie vrcholu (a teda aj prislusnych incidentnych hran tohoto vrcholu spolu s vrcholmi, ktore su na druhom konci hrany)
                {
                    // Removing a vertex takes all of its incident edges with it, from the item
                    // array, from the graph, from the lookup dictionary and from the other
                    // endpoint's edge list, before the vertex itself leaves the graph.
                    PolozkaHranaGuiGraf[] incidHrany = ((PolozkaVrcholGuiGraf)polozka).IncidentniHrany;

                    polozky = polozky.Except(incidHrany).ToArray(); //odberem vsetky incidentne hrany s polozkami tohoto grafu
                    foreach (PolozkaHranaGuiGraf incidHrana in incidHrany)
                    {
                        graf.OdeberHranu((HranaDP)incidHrana.Polozka); //odoberem ich aj z grafu
                        prvkyGrafuPolozkyGuiGraf.Remove(incidHrana.Polozka);
                        PolozkaVrcholGuiGraf[] incidVrcholy = incidHrana.IncidentniVrcholy;
                        foreach (PolozkaVrcholGuiGraf incidVrchol in incidVrcholy)
                            incidVrchol.OdeberHrany(new PolozkaHranaGuiGraf[] { incidHrana });
                    }
                    // The vertex is removed only after its edges, so the graph never keeps an edge
                    // whose endpoint is gone.
                    graf.OdeberVrchol((VrcholDP)polozka.Polozka);                   
                }
                prvkyGrafuPolozkyGuiGraf.Remove(polozka.Polozka);
            }
        }

        /// <summary>
        /// Odoberie aktualne oznacene polozky
        /// </summary>
        public void OdeberOznacenePolozky()
        {
            // Edges are removed first and vertices second, so a selected edge whose vertex is also
            // selected has already been removed when that vertex removes its incident edges.
            if (oznacenePolozky.Length > 0)
            {
                foreach(PolozkaGuiGraf polozka in oznacenePolozky)
                    if(polozka is PolozkaHranaGuiGraf)
                        odeberPolozku(polozka);
                foreach(PolozkaGuiGraf polozka in oznacenePolozky)
                    if(polozka is PolozkaVrcholGuiGraf)
                        odeberPolozku(polozka);

                // The selection is cleared because it still refers to items that were just
                // removed.
                oznacenePolozky = new PolozkaGuiGraf[0];
                prekresliGraf();
                onZmenaGrafu(new EventArgs());
            }
        }

        /// <summary>
        /// Metoda zkopiruje aktualne oznacene polozky a vrati ich kopie (vola sa pri Ctrl+C)
        /// </summary>
        public PolozkaGuiGraf[] KopirujOznacenePolozky()
        {
            return kopirujPolozky(oznacenePolozky);
        }

        /// <summary>
        /// Metoda vytvori kopie zadanych poloziek, kopiruju sa vrcholy a hrany, ktorych vsetky incidentne vrcholy su medzi kopirovanymi polozkami
        /// </summary>
        /// <param name="kopirovanePolozky">Pole poloziek pre kopilovanie</param>
        private PolozkaGuiGraf[] kopirujPolozky(PolozkaGuiGraf[] kopirovanePolozky)
        {
            PolozkaGuiGraf[] kopiePolozek = new PolozkaGuiGraf[0];
            PolozkaHranaGuiGraf[] kopieHran = new PolozkaHranaGuiGraf[0];
            Dictionary<PolozkaVrcholGuiGraf, PolozkaVrcholGuiGraf> kopieVrcholu = 
                new Dictionary<PolozkaVrcholGuiGraf, PolozkaVrcholGuiGraf>();
 
            VrcholDP polozka;
            PolozkaVrcholGuiGraf kopiePolozkyVrcholu;
            VrcholDP kopiePolozky;
            PolozkaVrcholGuiGraf kopiePolozkyGUIGr;
            HranaDP kopie;
            PolozkaHranaGuiGraf kopieHrany;
            PolozkaVrcholGuiGraf[] incidVrcholy;
            PolozkaVrcholGuiGraf[] kopieIncidVrcholov;

            //prekopirovanie vrcholov
            foreach (PolozkaGuiGraf oznPolozka in kopirovanePolozky)
            {
                if (oznPolozka is PolozkaVrcholGuiGraf)
                {
                    kopiePolozkyVrcholu = (PolozkaVrcholGuiGraf)oznPolozka;

                    foreach (PolozkaHranaGuiGraf incidHrana in kopiePolozkyVrcholu.IncidentniHrany)
                    {
                        // An edge with two endpoints is copied only when both of them are among
                        // the copied items. An edge with one endpoint, which is a loop, is copied
                        // when that vertex is.
                        if ((incidHrana.IncidentniVrcholy.Length == 2))
                        {
                            // The edges are collected by walking through the vertices, so an edge
                            // that was selected without its vertices is never copied.
                            if (!kopieHran.Contains(incidHrana) &&
                                kopirovanePolozky.Contains(incidHrana.IncidentniVrcholy[0]) &&
                                kopirovanePolozky.Contains(incidHrana.IncidentniVrcholy[1]))
                                kopieHran = kopieHran.Union(new PolozkaHranaGuiGraf[] { incidHrana }).ToArray();
                        }
                        else if (!kopieHran.Contains(incidHrana) && kopirovanePolozky.Contains(incidHrana.IncidentniVrcholy[0]))
                            kopieHran = kopieHran.Union(new PolozkaHranaGuiGraf[] { incidHrana }).ToArray();
                    }
                    polozka = (VrcholDP)kopiePolozkyVrcholu.Polozka;
                    // A new vertex is built with its own copy of the position, so moving the copy
                    // later does not move the original.
                    kopiePolozky = new VrcholDP(polozka.Nazev, new Bod(polozka.Poloha.X, polozka.Poloha.Y));
                    kopiePolozkyGUIGr = new PolozkaVrcholGuiGraf(kopiePolozkyVrcholu, kopiePolozky);
                    // The map from original vertex to copy lets the copied edges be joined to the
                    // copied vertices and not to the originals.
                    kopieVrcholu.Add(kopiePolozkyVrcholu, kopiePolozkyGUIGr);

                    Array.Resize(ref kopiePolozek, kopiePolozek.Length + 1);
                    kopiePolozek[kopiePolozek.Length - 1] = kopiePolozkyGUIGr;
                }
            }

            foreach (PolozkaHranaGuiGraf oznHrana in kopieHran)
            {
                incidVrcholy = oznHrana.IncidentniVrcholy;

                // Two slots are allocated even for a loop, which uses only the first one.
                kopieIncidVrcholov = new PolozkaVrcholGuiGraf[2];
                // Every edge in kopieHran has its endpoints among the copied vertices, so the
                // lookup always finds a copy here.
                kopieVrcholu.TryGetValue(incidVrcholy[0], out kopieIncidVrcholov[0]);
                if (incidVrcholy.Length == 1)
                {
                    kopie = new HranaDP((VrcholDP)kopieIncidVrcholov[0].Polozka, (VrcholDP)kopieIncidVrcholov[0].Polozka, ((HranaDP)oznHrana.Polozka).Nazev,((HranaDP)oznHrana.Polozka).Ohodnoceni);
                    kopieHrany = new PolozkaHranaGuiGraf(oznHrana, kopie, new PolozkaVrcholGuiGraf[] { kopieIncidVrcholov[0] });
                    kopieIncidVrcholov[0].PridejHranu(kopieHrany);
                }
                else
                {
                    kopieVrcholu.TryGetValue(incidVrcholy[1], out kopieIncidVrcholov[1]);
                    kopie = new HranaDP((VrcholDP)kopieIncidVrcholov[0].Polozka, (VrcholDP)kopieIncidVrcholov[1].Polozka, ((HranaDP)oznHrana.Polozka).Nazev,((HranaDP)oznHrana.Polozka).Ohodnoceni);
                    kopieHrany = new PolozkaHranaGuiGraf(oznHrana, kopie, kopieIncidVrcholov);
                    kopieIncidVrcholov[0].PridejHranu(kopieHrany);
                    kopieIncidVrcholov[1].PridejHranu(kopieHrany);
                }
                Array.Resize(ref kopiePolozek, kopiePolozek.Length + 1);
                kopiePolozek[kopiePolozek.Length - 1] = kopieHrany;
            }
            return kopiePolozek;
        }

        /// <summary>
        /// Vrati vsetky polozky tohoto grafu
        /// </summary>
        /// <returns></returns>
        public PolozkaGuiGraf[] DejPolozky()
        {
            return polozky;
        }

        /// <summary>
        /// Metoda nastavi nove polozky
        /// </summary>
        /// <param name="novePolozky">Nove polozky aktualnej plochy</param>
        public void NastavPolozky(PolozkaGuiGraf[] novePolozky)
        {
            // The old array is emptied before the field takes the caller's array, so from now on
            // that caller array is shared and not copied.
            Array.Resize(ref polozky, 0);
            polozky = novePolozky;
        }

        /// <summary>
        /// Posunie polozky na aktualne miesto pri vkladani
        /// </summary>
        /// <param name="polozky">Polozky, ktore maju byt vlozene</param>
        public void VlozPolozky(PolozkaGuiGraf[] polozky)
        {
            // An empty paste does nothing, not even a redraw or a change notification.
            if (polozky.Length > 0)
            {
                oznacenePolozky = new PolozkaGuiGraf[0];

                // posun first gathers the sum of all the anchor points: vertex positions, plus
                // both control points of each curved edge. Later it is divided by the number of
                // points to get their centroid.
                Bod posun = new Bod(0, 0); //posun poloziek tak, aby bola pri vkladani pri miesto s mysou stred vlientavanych
                Dictionary<PolozkaVrcholGuiGraf, PolozkaVrcholGuiGraf> kopieVrcholu = 
                    new Dictionary<PolozkaVrcholGuiGraf, PolozkaVrcholGuiGraf>();

                VrcholDP polozka;
                PolozkaVrcholGuiGraf puvodniPolozka;
                VrcholDP kopiePolozky;
                PolozkaVrcholGuiGraf kopiePolozkyGUIGr;

                foreach (PolozkaGuiGraf kopirovanaPolozka in polozky)
                {
                    if (kopirovanaPolozka is PolozkaVrcholGuiGraf)
                    {
                        // The bounding box is recomputed with the current zoom, settings and
                        // magnetism, because the pasted items may have been copied under different
                        // ones.
                        kopirovanaPolozka.PrepoctiHranicniObalku(priblizeni, gif, magnetismus);
                        puvodniPolozka = (PolozkaVrcholGuiGraf)kopirovanaPolozka;
                        posun += puvodniPolozka.Poloha;
                        
                        polozka = (VrcholDP)puvodniPolozka.Polozka;
                        // The pasted name gets the current time appended to it, so the name of an
                        // item pasted from the same copy within the same second can repeat.
                        kopiePolozky = new VrcholDP(polozka.Nazev + ", kopie " + DateTime.Now.ToLongTimeString(), new Bod(polozka.Poloha.X, polozka.Poloha.Y));
                        kopiePolozkyGUIGr = new PolozkaVrcholGuiGraf(puvodniPolozka, kopiePolozky);

                        kopiePolozkyGUIGr.VytvorPopisek(gif);
                        kopieVrcholu.Add(puvodniPolozka, kopiePolozkyGUIGr);

                        // Each pasted item is added to the selection, so after the paste exactly
                        // the pasted items are selected.
                        Array.Resize(ref oznacenePolozky, oznacenePolozky.Length + 1);
                        oznacenePolozky[oznacenePolozky.Length - 1] = kopiePolozkyGUIGr;
                    }                    
                }

                PolozkaHranaGuiGraf puvodniHrana;
                HranaDP kopie;
                PolozkaHranaGuiGraf kopieHrany;
                PolozkaVrcholGuiGraf[] incidVrcholy;
                PolozkaVrcholGuiGraf[] kopieIncidVrcholov;

                foreach (PolozkaGuiGraf kopirovanaPolozka in polozky)
                {
                    if (kopirovanaPolozka is PolozkaHranaGuiGraf)
                    {
                        kopirovanaPolozka.PrepoctiHranicniObalku(priblizeni, gif, magnetismus);
                        if (((PolozkaHranaGuiGraf)kopirovanaPolozka).Krivka)//posun aj krivky
                        {
                            // BodyKrivka[1] and [2] are the curve's inner control points. They are
                            // added into the sum so that the centroid matches the points that
                            // nastavBodyPosun collects.
                            posun += ((PolozkaHranaGuiGraf)kopirovanaPolozka).BodyKrivka[1];
                            posun += ((PolozkaHranaGuiGraf)kopirovanaPolozka).BodyKrivka[2];
                        }

                        puvodniHrana = (PolozkaHranaGuiGraf)kopirovanaPolozka;
                        incidVrcholy = puvodniHrana.IncidentniVrcholy;
                        kopieIncidVrcholov = new PolozkaVrcholGuiGraf[2];
                        kopieVrcholu.TryGetValue(incidVrcholy[0], out kopieIncidVrcholov[0]);
                        if (incidVrcholy.Length == 1)
                        {
                            kopie = new HranaDP((VrcholDP)kopieIncidVrcholov[0].Polozka, (VrcholDP)kopieIncidVrcholov[0].Polozka, 
                                ((HranaDP)puvodniHrana.Polozka).Nazev + ", kopie " + DateTime.Now.ToLongTimeString(),
                                ((HranaDP)puvodniHrana.Polozka).Ohodnoceni);
                            kopieHrany = new PolozkaHranaGuiGraf(puvodniHrana, kopie, new PolozkaVrcholGuiGraf[] { kopieIncidVrcholov[0]});
                            kopieIncidVrcholov[0].PridejHranu(kopieHrany);
                        }
                        else
                        {
                            kopieVrcholu.TryGetValue(incidVrcholy[1], out kopieIncidVrcholov[1]);
                            kopie = new HranaDP((VrcholDP)kopieIncidVrcholov[0].Polozka, (VrcholDP)kopieIncidVrcholov[1].Polozka, 
                                ((HranaDP)puvodniHrana.Polozka).Nazev + ", kopie " + DateTime.Now.ToLongTimeString(),
                                ((HranaDP)puvodniHrana.Polozka).Ohodnoceni);
                            kopieHrany = new PolozkaHranaGuiGraf(puvodniHrana, kopie, kopieIncidVrcholov);
                            kopieIncidVrcholov[0].PridejHranu(kopieHrany);
                            kopieIncidVrcholov[1].PridejHranu(kopieHrany);
                        }

                        kopieHrany.VytvorPopisek(gif);

                        Array.Resize(ref oznacenePolozky, oznacenePolozky.Length + 1);
                        oznacenePolozky[oznacenePolozky.Length - 1] = kopieHrany;
                    }
                }
                // This call also fills bodyPosun, and the division below depends on that. If the
                // group is rescaled, bodyPosun holds the scaled points, and posun is summed again
                // from them.
                if (zmensiGrafPokudJeNutne(oznacenePolozky))
                {
                    posun = new Bod(0, 0);
                    foreach (Bod bod in bodyPosun)
                        posun += bod;
                }
                // Example: vertices at (0,0) and (100,50) sum to (100,50). Divided by 2 points,
                // that gives the centroid (50,25).
                posun = posun / bodyPosun.Length;
                // The cursor position is converted to client coordinates and the scroll offsets
                // are added, giving a point on the canvas. Subtracting the centroid gives the
                // shift that puts the centroid under the cursor.
                posun = new Bod(rodicForm.PointToClient(Cursor.Position)) + new Bod(rodicForm.HorizontalScroll.Value, rodicForm.VerticalScroll.Value) - posun;
                
                // The shift is clamped so that every anchor point stays inside the zoomed canvas.
                // That call also sets bodyPosun to null.
                Bod posunPolozky = dejMoznyPosun(posun);

                foreach (PolozkaGuiGraf oznacenaPolozka in oznacenePolozky)
                {
                    // Each item is moved before it is added, so it enters the graph and the lookup
                    // dictionary at its final position.
                    oznacenaPolozka.PosunPolozku(posunPolozky); 
                    pridejPolozku(oznacenaPolozka);
                }

                prekresliGraf();
                onZmenaGrafu(new EventArgs());
            }
        }

        /// <summary>
        /// Nastavi polozky grafu, ktore maju byt zvyraznene pocas priebehu algoritmu
        /// </summary>
        /// <param name="zvyrazneneVrcholy">Zvyraznene vrcholy pre barvenie na globalnu farbu zvyraznenia (cerna)</param>
        /// <param name="zvyrazneneVrcholyAlgoritmus">Zvyraznene vrcholy pre barvenie na aktualnu farbu zvyraznenia algoritmu</param>
        /// <param name="zvyrazneneHrany">Zvyraznene hrany pre barvenie na globalnu farbu zvyraznenia (cerna)</param>
        /// <param name="zvyrazneneHranyAlgoritmus">Zvyraznene hrany pre barvenie na aktualnu farbu zvyraznenia algoritmu</param>
        public void NastavPolozkyAlgoritmus(VrcholDP[] zvyrazneneVrcholy, VrcholDP[] zvyrazneneVrcholyAlgoritmus, HranaDP[] zvyrazneneHrany, HranaDP[] zvyrazneneHranyAlgoritmus)
        {
            PolozkaGuiGraf[] poleOznacenych = new PolozkaGuiGraf[0];
            PolozkaGuiGraf[] poleOznachenychAlgoritmus = new PolozkaGuiGraf[0];

            // A null array simply counts as no highlighted elements of that kind.
            if (zvyrazneneHrany != null)
                for (int i = 0; i < zvyrazneneHrany.Length;i++ )
                {
                    Array.Resize(ref poleOznacenych, poleOznacenych.Length + 1);
                    // The dictionary indexer throws KeyNotFoundException if the algorithm passes
                    // an element that has no item in this graph.
                    poleOznacenych[poleOznacenych.Length - 1] = prvkyGrafuPolozkyGuiGraf[zvyrazneneHrany[i]];
                }
                      
            if (zvyrazneneHranyAlgoritmus != null)
                for (int i = 0; i < zvyrazneneHranyAlgoritmus.Length; i++)
                {
                    Array.Resize(ref poleOznachenychAlgoritmus, poleOznachenychAlgoritmus.Length + 1);
                    poleOznachenychAlgoritmus[poleOznachenychAlgoritmus.Length - 1] = prvkyGrafuPolozkyGuiGraf[zvyrazneneHranyAlgoritmus[i]];
                }

            if (zvyrazneneVrcholy != null)
                for (int i = 0; i < zvyrazneneVrcholy.Length; i++)
                {
                    Array.Resize(ref poleOznacenych, poleOznacenych.Length + 1);
                    poleOznacenych[poleOznacenych.Length - 1] = prvkyGrafuPolozkyGuiGraf[zvyrazneneVrcholy[i]];
                }

            if (zvyrazneneVrcholyAlgoritmus != null)
                for (int i = 0; i < zvyrazneneVrcholyAlgoritmus.Length; i++)
                {
                    Array.Resize(ref poleOznachenychAlgoritmus, poleOznachenychAlgoritmus.Length + 1);
                    poleOznachenychAlgoritmus[poleOznachenychAlgoritmus.Length - 1] = prvkyGrafuPolozkyGuiGraf[zvyrazneneVrcholyAlgoritmus[i]];
                }
                     
            // Both selections are replaced completely and not merged, so each call describes the
            // whole highlight state.
            oznacenePolozky = poleOznacenych;
            oznacenePolozkyAlgoritmus = poleOznachenychAlgoritmus;        
            prekresliGraf();
        }

        /// <summary>
        /// Zrusi vsetky zvyraznene polozky, ktore boli zvyraznene casom behu algoritmu
        /// </summary>
        public void ZrusZvyraznenePolozkyAlgoritmus()
        {
            oznacenePolozky = new PolozkaGuiGraf[0];
            oznacenePolozkyAlgoritmus = new PolozkaGuiGraf[0];
            prekresliGraf();
        }

//-----------------------------------------------Procedury pre GUI--------
        /// <summary>
        /// Vrati polozku pod mysou
        /// </summary>
        /// <returns>Polozka pod mysou</returns>
        protected PolozkaGuiGraf dejPolozkuUBodu(Bod bod)
        {
            if (polozky != null)
            {
                PolozkaGuiGraf polozkaNeRelevatni = null;

                // A vertex at the point is returned at once, so vertices are picked before edges.
                // Among several edges, the last one in the array wins.
                foreach (PolozkaGuiGraf polozka in polozky)
                {
                    // The bounding box test comes first and is the cheaper one. The exact shape
                    // test runs only when the point lies inside the box.
                    if (polozka.HranicniObalka.LeziBodUvnitrObalky(bod) && polozka.LeziBodVeVyberuPolozky(bod))
                        if (polozka is PolozkaVrcholGuiGraf)
                            return polozka;//v bode je vrchol, teda vraciam ho
                        else
                            polozkaNeRelevatni = polozka;
                }
                // The result is null when nothing lies at the point.
                return polozkaNeRelevatni;
            }
            return null;
        }

        /// <summary>
        /// Udalost pre pohyb mysou na platne
        /// </summary>
        /// <param name="e"></param>
        protected virtual void onGrafMouseMove(GrafMouseMoveEventArgs e)
        {
            if (GrafMouseMove != null)
                GrafMouseMove(this, e);
        }

        /// <summary>
        /// Udalost pri zmene grafu
        /// </summary>
        /// <param name="e"></param>
        protected virtual void onZmenaGrafu(EventArgs e)
        {
            if (ZmenaGrafu != null)
                ZmenaGrafu(this, e);
        }

        /// <summary>
        /// Udalost pri stlaceni MouseDown, ktora sa presunula priamo z platna ako taka, nie iba polozky a pocas behu algoritmu
        /// </summary>
        /// <param name="e"></param>
        protected virtual void onGrafAlgoritmusMouseDown(GrafAlgoritmusMouseDownEventArgs e)
        {
            if (GrafAlgoritmusMouseDown != null)
                GrafAlgoritmusMouseDown(this, e);
        }

        /// <summary>
        /// Ak sa polozky nezmestia na plochu, zmensi ich tak, aby sa zmestili. Pri zmene sa bodyPosun nastavia na suradnice zmensenych poloziek.
        /// </summary>
        /// <param name="polozky">Vykresle polozky</param>
        /// <returns>True ak boli polozky zmensene</returns>
        protected bool zmensiGrafPokudJeNutne(PolozkaGuiGraf[] polozky)
        {
            nastavBodyPosun(polozky);

            int minX, minY;
            int maxX = 0, maxY = 0;

            // The maximums start at 0, so points with negative coordinates never raise them. The
            // minimum search starts at the maximum found, so it always ends at or below it.
            foreach (Bod bod in bodyPosun)
            {
                if (bod.X > maxX)
                    maxX = (int)bod.X;
                if (bod.Y > maxY)
                    maxY = (int)bod.Y;
            }
            minX = maxX;
            minY = maxY;
            foreach (Bod bod in bodyPosun)
            {
                if (bod.X < minX)
                    minX = (int)bod.X;
                if (bod.Y < minY)
                    minY = (int)bod.Y;
            }

            // The span is compared with RozmeryPlochy, but the scale factor is computed from
            // rozmeryPlatnaPriblizeni.
            if ((maxX - minX > RozmeryPlochy.X) || (maxY - minY > RozmeryPlochy.Y)) //zmena priblizenia grafu, nemozem nastavit priblizenie v ploche aplikacie tak, aby graf bol stale zobrazeni
            {
                double zmenaMierky; //preskalujem graf 
                // The smaller of the two ratios is used, so both dimensions fit after scaling.
                // Example: canvas 800x600, span 1600x600 gives factors of 0.5 and 1, and 0.5 is
                // used.
                if (rozmeryPlatnaPriblizeni.X / (maxX - minX) < rozmeryPlatnaPriblizeni.Y / (maxY - minY))
                    zmenaMierky = rozmeryPlatnaPriblizeni.X / (maxX - minX);
                else
                    zmenaMierky = rozmeryPlatnaPriblizeni.Y / (maxY - minY);

                foreach (PolozkaGuiGraf polozka in polozky)
                {
                    if (polozka is PolozkaHranaGuiGraf)
                    {
                        // Curved edges scale only their inner control points. Straight edges need
                        // nothing here, since their ends follow their vertices.
                        if (((PolozkaHranaGuiGraf)polozka).Krivka)
                        {
                            ((PolozkaHranaGuiGraf)polozka).BodyKrivka[1] *= zmenaMierky;
                            ((PolozkaHranaGuiGraf)polozka).BodyKrivka[2] *= zmenaMierky;
                        }
                    }
                    else
                        ((PolozkaVrcholGuiGraf)polozka).Poloha *= zmenaMierky;
                }
                // The anchor points were copied before the scaling, so they are collected again to
                // match the scaled positions.
                nastavBodyPosun(polozky); //nove body posunu tak aby vymedzovali aj posunuty graf
                return true;
            }
            else
                return false;//tak ako je, netreba pripočítavat konštantu, pretože ta sa v tejto čast algoritmu nastavi posunom na viditelnu castplatna
        }

        /// <summary>
        /// Nastavi body posun obsahujuce iba zakladne body polozky bez boudnigboxu na prislusne suradnice poloziek
        /// </summary>
        protected void nastavBodyPosun(PolozkaGuiGraf[] polozky)
        {
            // Only anchor points are collected, not bounding boxes. The clamping therefore keeps
            // centres and control points on the canvas, while the drawn outlines can still stick
            // out.
            bodyPosun = new Bod[0];
            foreach (PolozkaGuiGraf polozka in polozky)
            {
                if (polozka is PolozkaHranaGuiGraf)
                {
                    if (((PolozkaHranaGuiGraf)polozka).Krivka)
                    {
                        Array.Resize(ref bodyPosun, bodyPosun.Length + 2);
                        bodyPosun[bodyPosun.Length - 2] = ((PolozkaHranaGuiGraf)polozka).BodyKrivka[1];
                        bodyPosun[bodyPosun.Length - 1] = ((PolozkaHranaGuiGraf)polozka).BodyKrivka[2];
                    }
                }
                else
                {
                    // Straight edges add no points, since their ends are the vertices.
                    Array.Resize(ref bodyPosun, bodyPosun.Length + 1);
                    bodyPosun[bodyPosun.Length - 1] = ((PolozkaVrcholGuiGraf)polozka).Poloha;
                }
            }
        }

        /// <summary>
        /// Skotroluje ci sa posunute polozky nedostali mimo plochu kreslenia
        /// </summary>
        /// <param name="posun">Posun</param>
        /// <returns>Mozny posun polozky bez toho aby sa dostala mimo plochu kreslenia</returns>
        protected Bod dejMoznyPosun(Bod posun)
        {
            Bod posunuty;
            // The points are corrected one after another. A later point can move the shift back,
            // so an earlier point can end up outside again when the group is bigger than the
            // canvas.
            foreach (Bod bod in bodyPosun)
            {
                posunuty = bod + posun;
                if (posunuty.X < 0)
                    posun.X += (posunuty.X * -1);
                else if (posunuty.X >= rozmeryPlatnaPriblizeni.X)
                    posun.X -= (posunuty.X - rozmeryPlatnaPriblizeni.X);

                if (posunuty.Y < 0)
                    posun.Y += (posunuty.Y * -1);
                else if (posunuty.Y >= rozmeryPlatnaPriblizeni.Y)
                    posun.Y -= (posunuty.Y - rozmeryPlatnaPriblizeni.Y); 
            }
            // The anchor points are released after use, so nastavBodyPosun has to run again before
            // the next call.
            bodyPosun = null;
            return posun;
        }
    }
}
