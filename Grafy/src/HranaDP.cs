using System;
using KnihovnaTrid;
 
namespace Grafy
{
	/// <summary>
	/// Edges are ordered by creation time, not by name or weight.
	/// </summary>
	[Serializable]
	class HranaDP : Hrana
	{

		#region Gettery a Settery

		/// <summary>
		/// Název hrany, pokud neexistuje vrací se null
		/// </summary>
		public string Nazev
		{
			get { return nazev; }
			set 
			{ 
				nazev = value; 
			}
		}

		/// <summary>
		/// Testuje zda je tato hrana smyčka
		/// </summary>
		public bool JeSmycka
		{
			// A loop is found by comparing references, so only the same vertex object at both ends
			// counts.
			get { return pocatecniVrchol == koncovyVrchol; }
		}

		public VrcholDP PocatecniVrchol
		{
			get { return (VrcholDP)pocatecniVrchol; }
			set { pocatecniVrchol = value; }
		}

		public VrcholDP KoncovyVrchol
		{
			get { return (VrcholDP)koncovyVrchol; }
			set { koncovyVrchol = value; }
		}

		public double Ohodnoceni
		{
			get { return ohodnoceni; }
			set { ohodnoceni = value; }
		}

		#endregion

		#region Datová data instance HranaDP

		/// <summary>
		/// Název hrany, pokud existuje, jinak null
		/// </summary>
		private string nazev;

		/// <summary>
		/// Ulož čas kdy byla vytvořena, lepší na řazení než jen její texty
		/// </summary>
		private DateTime vytvorena;

		/// <summary>
		/// Uložení ohodnocení hrany
		/// </summary>
		private double ohodnoceni;

		#endregion

		/// <summary>
		/// Vytvoří daty plně vybavenou hranu grafu
		/// </summary>
		/// <param name="pocatecniVrchol">Vrchol z něhož vystupuje</param>
		/// <param name="koncovyVrchol">Vrchol do kterého ústí</param>
		/// <param name="nazev">Název hrany vrcholu, null pokud hrana nemá</param>
		/// <param name="ohodnoceni">Ohodnocení hrany</param>
		public HranaDP(VrcholDP pocatecniVrchol, VrcholDP koncovyVrchol, string nazev, double ohodnoceni) :
			base(pocatecniVrchol, koncovyVrchol)
		{
			// The name may stay null when the edge has none.
			Nazev = nazev;
			Ohodnoceni = ohodnoceni;
			// Creation time gives the sort key used by CompareTo; two edges made within one clock
			// tick compare as equal.
			vytvorena = DateTime.Now;
		}

		/// <summary>
		/// Metoda vraciející incidentní vrcholy hrany
		/// </summary>
		/// <returns>Pole vrcholů: 0. pole je PocatecniVrchol, 1. pole je konecny vrchol</returns>
		public VrcholDP[] DejIncidentniVrcholy()
		{
			return new VrcholDP[2] { (VrcholDP)pocatecniVrchol, (VrcholDP)koncovyVrchol };
		}

		/// <summary>
		/// Metoda na kovertování hrany z neorientované na orientovanou,
		/// pokud je hrana orientvaná da se změnit její orientace
		/// </summary>
		public void ZmenOrientaciHrany()
		{
			// The edge is removed from both vertices before the swap, because they register it in
			// different ways.
			pocatecniVrchol.OdeberHranu(this);
			koncovyVrchol.OdeberHranu(this);

			Vrchol docasny = pocatecniVrchol;
			pocatecniVrchol = koncovyVrchol;
			koncovyVrchol = docasny;

			// After the swap the new start vertex registers the edge as outgoing and the new end
			// vertex registers it as plain.
			pocatecniVrchol.PridejVystupujiciHranu(this);
			koncovyVrchol.PridejHranu(this);
		}


		/// <summary>
		/// Metoda na porovanání vzniku hran
		/// </summary>
		/// <param name="obj">Objekt se kterým to má porovnat frajírek</param>
		public override Int32 CompareTo(Object obj)
		{
			// The cast throws when the object is not a HranaDP.
			return vytvorena.CompareTo(((HranaDP)obj).vytvorena);
		}
	}
}
