using System;
using System.Linq;
using KnihovnaTrid;

namespace Grafy
{
	/// <summary>
	/// Třída která v sobě zapouzdřuje data pro vykreslování vrcholu
	/// </summary>
	[Serializable]
	class PolozkaVrcholGuiGraf : PolozkaGuiGraf
	{

		#region Poloha vrcholu v souřadnicovém systému

		/// <summary>
		/// Poloha v souřadnicovém systému grafu (s přiblížením)
		/// </summary>
		[NonSerialized]
		private Bod polohaPriblizeni;

		#endregion


		#region Gettery a Settery

		/// <summary>
		/// Vrátí polohu vrcholu
		/// </summary>
		public Bod Poloha
		{
			get
			{
				return polohaPriblizeni;
			}
			set
			{
				// The stored position is in zoomed coordinates, so the vertex is given it divided
				// by the zoom; for zoom 2 and a point at (100, 60) the vertex gets (50, 30).
				polohaPriblizeni = value;
				vrchol.Poloha = polohaPriblizeni / priblizeni;

				//Vytvoření obalky
				hranicniObalka = new HranicniObalka(
								new Bod(polohaPriblizeni.X - magOdStredu, polohaPriblizeni.Y - magOdStredu),
								new Bod(polohaPriblizeni.X + magOdStredu, polohaPriblizeni.Y + magOdStredu)
					);

				// Each incident edge recomputes itself from the moved vertex; the null check
				// covers deserialized or copied items whose edge array was never set.
				if (incHrany != null)
					foreach (PolozkaHranaGuiGraf hrana in incHrany)
						hrana.PrepoctiPosunVrcholu();
			}
		}

		/// <summary>
		/// Vrací incidentní hrany s tímto vrcholem
		/// </summary>
		public PolozkaHranaGuiGraf[] IncidentniHrany
		{
			get
			{
				return incHrany;
			}
		}

		/// <summary>
		/// Reprezentant položky kterou grafické info reprezentuje
		/// </summary>
		public override Object Polozka
		{
			get { return vrchol; }
		}

		#endregion

		#region Objekty grafu vakt. jen pro uložení

		/// <summary>
		/// Vrchol grafu - součást gui vrcholu
		/// </summary>
		private VrcholDP vrchol;

		/// <summary>
		/// Hrany které jsou incidentní s tímto vrcholem
		/// </summary>
		private PolozkaHranaGuiGraf[] incHrany = new PolozkaHranaGuiGraf[0];

		/// <summary>
		/// Not serialized and rebuilt from magnetism and vertex size by the constructor or by
		/// PrepoctiHranicniObalku.
		/// </summary>
		[NonSerialized]
		private float magOdStredu;

		#endregion

		public PolozkaVrcholGuiGraf(VrcholDP vrchol, float priblizeni, GrafickeInformaceGrafu gif, float magnetismus)
		{
			// The hit radius is the magnetism margin plus half the circle diameter and half the
			// outline pen width; magnetism 5, diameter 20 and a 2 px pen give 16.
			magOdStredu = magnetismus + gif.PrumerObrysKruhu / 2 + gif.VrcholObrysPen.Width / 2;
			this.vrchol = vrchol;
			this.priblizeni = priblizeni;

			//Polohu přiblížení si prozatím uložím do vlastního pole,
			//protože by mohla zbytečně párkrát přepočítavat
			polohaPriblizeni = vrchol.Poloha * priblizeni;

			//Vytvoření obalky
			hranicniObalka = new HranicniObalka(
							new Bod(polohaPriblizeni.X - magOdStredu, polohaPriblizeni.Y - magOdStredu),
							new Bod(polohaPriblizeni.X + magOdStredu, polohaPriblizeni.Y + magOdStredu)
				);

			// The label is created from the same graphic settings used to size the envelope.
			VytvorPopisek(gif);
		}

		/// <summary>
		/// Použít na podsouvání nového vrcholu do této položky, šizení přes
		/// postranní dveře zde ;)
		/// </summary>
		/// <param name="polozkaCopyFrom">Polžka ze které se to má zkopírovat krom Vrcholu</param>
		/// <param name="novyVrchol">Nový vrchol</param>
		public PolozkaVrcholGuiGraf(PolozkaVrcholGuiGraf polozkaCopyFrom, VrcholDP novyVrchol)
		{
			// The envelope object is shared with the source item, not copied, and the edge array
			// is left at its initial empty value.
			magOdStredu = polozkaCopyFrom.magOdStredu;
			vrchol = novyVrchol;
			priblizeni = polozkaCopyFrom.priblizeni;
			polohaPriblizeni = polozkaCopyFrom.polohaPriblizeni;
			hranicniObalka = polozkaCopyFrom.hranicniObalka;
		}

		public override bool LeziBodVeVyberuPolozky(Bod bod)
		{
			// A point hits the vertex when its distance from the zoomed centre is at most the
			// radius; the edge of the circle counts as inside.
			if (Math.Sqrt(
					Math.Pow(bod.X - polohaPriblizeni.X, 2) +
					Math.Pow(bod.Y - polohaPriblizeni.Y, 2)
				) <= magOdStredu)
				return true;
			else
				return false;
		}

		#region Přepočítání polohy polozky

		/// <summary>
		/// Metoda určena pro přepočítání polohy položky při přiblížení
		/// </summary>
		/// <param name="priblizeni">o kolik je to v aktuální pozice zvětšeno</param>
		/// <param name="gif">co a jak se to vykresluje</param>
		/// <param name="magnetismus">Okolí kolem bodu, které je vázáno</param>
		public override void PrepoctiHranicniObalku(float priblizeni, GrafickeInformaceGrafu gif, float magnetismus)
		{
			// The same radius as the constructor's, half the outline pen width included.
			magOdStredu = magnetismus + gif.PrumerObrysKruhu / 2 + gif.VrcholObrysPen.Width / 2;
			this.priblizeni = priblizeni;

			//Polohu přiblížení si prozatím uložím do vlastního pole,
			//protože by mohla zbytečně párkrát přepočítavat
			polohaPriblizeni = vrchol.Poloha * priblizeni;

			// The label is rebuilt here before the envelope, after the new zoomed position is set.
			VytvorPopisek(gif);

			//Vytvoření obalky
			hranicniObalka = new HranicniObalka(
							new Bod(polohaPriblizeni.X - magOdStredu, polohaPriblizeni.Y - magOdStredu),
							new Bod(polohaPriblizeni.X + magOdStredu, polohaPriblizeni.Y + magOdStredu)
				);

		}

		#endregion

		/// <summary>
		/// Přičítá posun ke stávajícímu pozadí a poté přepočítává umístění grafických dat vrcholu
		/// </summary>
		/// <param name="posun">Posun por případný přesun myší</param>
		public override void PosunPolozku(Bod posun)
		{
			// The offset is in zoomed units, so the vertex itself moves by the offset divided by
			// the zoom.
			polohaPriblizeni += posun;
			vrchol.Poloha += posun / priblizeni;

			//Vytvoření obalky
			hranicniObalka = new HranicniObalka(
							new Bod(polohaPriblizeni.X - magOdStredu, polohaPriblizeni.Y - magOdStredu),
							new Bod(polohaPriblizeni.X + magOdStredu, polohaPriblizeni.Y + magOdStredu)
				);
		}

		#region Práce s incidentními hranami

		public void PridejHranu(PolozkaHranaGuiGraf hrana)
		{
			if (incHrany == null)
				incHrany = new PolozkaHranaGuiGraf[] { hrana };
			else
			{
				// The array grows by one element per added edge, and the same edge may be added
				// twice.
				Array.Resize(ref incHrany, incHrany.Length + 1);
				incHrany[incHrany.Length - 1] = hrana;
			}
		}

		/// <summary>
		/// Except also drops repeated entries of edges that remain, and a null argument throws.
		/// </summary>
		public void OdeberHrany(PolozkaHranaGuiGraf[] odebiraneHrany)
		{
			if (incHrany != null)
				incHrany = incHrany.Except(odebiraneHrany).ToArray();
		}

		#endregion

	}
}
