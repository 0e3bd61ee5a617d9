using System;
using System.Drawing;
using System.Windows.Forms;

namespace Grafy
{
	/// <summary>
	/// Struktura, která v sobě zapouzdřuje grafické třídy potřebné pro
	/// vykreslení grafu a s některými informacemi o jejich umístění
	/// </summary>
	public struct GrafickeInformaceGrafu : ICloneable
	{
		/// <summary>
		/// Pero pro vykreslování hran
		/// </summary>
		public Pen HranaPen;
		/// <summary>
		/// Pero obrysu vrcholů
		/// </summary>
		public Pen VrcholObrysPen;
		/// <summary>
		/// Pero pro vykreslování zvýrazněné hrany
		/// </summary>
		public Pen ZvyraznenaHranaPen;
		/// <summary>
		/// Pero pro vykreslování hran v algoritmech grafu
		/// </summary>
		public Pen AlgoritmusHranaPen;
		/// <summary>
		/// Pero pro vykreslování obrysu zvýrazněného vrcholu
		/// </summary>
		public Pen ZvyraznenyVrcholObrysPen;
		/// <summary>
		/// Pero pro vykreslování obrysu zvýrazněného vrcholu v algoritmech grafu
		/// </summary>
		public Pen AlgoritmusVrcholObrysPen;
		/// <summary>
		/// Štětec pro vyplnění vrcholů
		/// </summary>
		public SolidBrush VrcholVyplnBrush;
		/// <summary>
		/// Štětec pro vyplnění zvýrazněných vrcholů
		/// </summary>
		public SolidBrush ZvyraznenyVrcholVyplnBrush;
		/// <summary>
		/// Štětec pro vyplnění vrcholů v algoritmech grafu
		/// </summary>
		public SolidBrush AlgoritmusVrcholVyplnBrush;
		/// <summary>
		/// Štětec pro vykreslování textu
		/// </summary>
		public SolidBrush PopiskyBrush;
		/// <summary>
		/// Font pro vykreslování názvů vrcholů a hran
		/// </summary>
		public Font PopiskyFont;
		/// <summary>
		/// Velikost vrchlu grafu
		/// </summary>
		public float PrumerObrysKruhu;
		
		/// <summary>
		/// Konstruktor, který všechny vkládané proměnné nasetuje do sebe
		/// </summary>
		/// <param name="hranaPen">Pero pro vykreslování hran</param>
		/// <param name="vrcholObrysPen">Pero pro vykreslování obrysu vrcholů</param>
		/// <param name="zvyraznenaHranaPen">Pero pro vykreslování zvýrazněné hrany</param>
		/// <param name="zvyraznenyVrcholObrysPen">Pero pro vykreslování obrysu zvýrazněného vrcholu</param>
		/// <param name="algoritmusHranaPen">Pero pro vykreslování hran v algoritmech</param>
		/// <param name="algoritmusVrcholObrysPen">Pero pro vykreslování obrysů vrcholů v algoritmech</param>
		/// <param name="vrcholVyplnBrush">Štětec pro vyplnění vrcholů</param>
		/// <param name="zvyraznenyVrcholVyplnBrush">Štětec pro vyplnění zvýrazněných vrcholů</param>
		/// <param name="algoritmusVrcholVyplnBrush">Štětec pro vyplnění vrcholů v algoritmech</param>
		/// <param name="popiskyBrush">Štětec pro vykreslování textu</param>
		/// <param name="popiskyFont">Font pro vykreslování názvů vrcholů a hran</param>
		/// <param name="prumerObrysKruhu">Velikost vrcholů grafu</param>
		public GrafickeInformaceGrafu(Pen hranaPen, Pen vrcholObrysPen, Pen zvyraznenaHranaPen,
			Pen zvyraznenyVrcholObrysPen, Pen algoritmusHranaPen, Pen algoritmusVrcholObrysPen,
			SolidBrush vrcholVyplnBrush, SolidBrush zvyraznenyVrcholVyplnBrush, SolidBrush algoritmusVrcholVyplnBrush,
			SolidBrush popiskyBrush, Font popiskyFont, float prumerObrysKruhu)
		{
			// Every pen, brush and font is stored by reference, so callers that share one instance
			// share its later changes and disposal; Clone gives each field its own copy instead.
			HranaPen = hranaPen;
			VrcholObrysPen = vrcholObrysPen;
			ZvyraznenaHranaPen = zvyraznenaHranaPen;
			ZvyraznenyVrcholObrysPen = zvyraznenyVrcholObrysPen;
			VrcholVyplnBrush = vrcholVyplnBrush;
			ZvyraznenyVrcholVyplnBrush = zvyraznenyVrcholVyplnBrush;
			PopiskyBrush = popiskyBrush;
			PopiskyFont = popiskyFont;
			PrumerObrysKruhu = prumerObrysKruhu;
			AlgoritmusHranaPen = algoritmusHranaPen;
			AlgoritmusVrcholObrysPen = algoritmusVrcholObrysPen;
			AlgoritmusVrcholVyplnBrush = algoritmusVrcholVyplnBrush;
		}

		#region Clone metoda
		/// <summary>
		/// Returns a boxed struct whose GDI+ objects are all fresh clones, so the copy may be
		/// disposed or edited without touching the source; any field that is null makes the
		/// matching Clone call throw.
		/// </summary>
		public Object Clone()
		{
			// The float size is a value and is copied as is; every reference field is cloned one
			// by one, and a new field added to the struct must also be added here or it stays at
			// its default.
			return new GrafickeInformaceGrafu
			{
				HranaPen = (Pen)HranaPen.Clone(),
				VrcholObrysPen = (Pen)VrcholObrysPen.Clone(),
				VrcholVyplnBrush = (SolidBrush)VrcholVyplnBrush.Clone(),
				PrumerObrysKruhu = PrumerObrysKruhu,
				ZvyraznenaHranaPen = (Pen)ZvyraznenaHranaPen.Clone(),
				ZvyraznenyVrcholObrysPen = (Pen)ZvyraznenyVrcholObrysPen.Clone(),
				ZvyraznenyVrcholVyplnBrush = (SolidBrush)ZvyraznenyVrcholVyplnBrush.Clone(),
				PopiskyBrush = (SolidBrush)PopiskyBrush.Clone(),
				PopiskyFont = (Font)PopiskyFont.Clone(),
				AlgoritmusHranaPen = (Pen)AlgoritmusHranaPen.Clone(),
				AlgoritmusVrcholObrysPen = (Pen)AlgoritmusVrcholObrysPen.Clone(),
				AlgoritmusVrcholVyplnBrush = (SolidBrush)AlgoritmusVrcholVyplnBrush.Clone()
			};
		}
		#endregion
	}
}
