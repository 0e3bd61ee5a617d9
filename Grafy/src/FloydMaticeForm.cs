/*
 * Shows a square matrix, either of numbers or of vertices, in a SourceGrid table, with the vertex
 * names as headers on all four sides. The constructor checks that the matrix matches the names,
 * builds the headers and fills the inner cells through NastavMatici. Callers then call
 * AktualizujAZvyrazniZmenenePolozkyMatice once per step: it resets the cells highlighted in the
 * previous call, writes the new values and highlights them. Matrix index (r, c) is always grid
 * cell (r + 1, c + 1), because row 0, column 0 and the last row and column hold headers. Clicks on
 * inner cells raise CellSelected, and closing the form only hides it.
 */
#region using
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;
using Cell = SourceGrid.Cells.Cell;
using ICell = SourceGrid.Cells.ICell;
#endregion

namespace Grafy
{
	public class FloydMaticeForm : Form
	{
	
		#region Události
		/// <summary>
		/// Raised from gridOnMouseClick only when the active position is an inner data cell, never
		/// a header.
		/// </summary>
		public event EventHandler CellSelected;
		#endregion


		#region Privatní proměnné

		/// <summary>
		/// Udržuje souřadnice bunek, kteří v předchozím kroku byly pozměněny
		/// </summary>
		private Object[] bunkyZmeneneVMinulemKroku = new Object[0];


		/// <summary>
		/// Every data cell points at one of these two shared views, so highlighting or clearing a
		/// cell only swaps which view it references.
		/// </summary>
		private SourceGrid.Cells.Views.Cell zvyraznenaBunkaView = new SourceGrid.Cells.Views.Cell();

		private SourceGrid.Cells.Views.Cell bunkaView = new SourceGrid.Cells.Views.Cell();

		#endregion

		public FloydMaticeForm (Object matice, String[] nazvy, String nadpisForm, Point pozice)
		{
			InitializeComponent();
			Text = nadpisForm;
			Location = pozice;

			// Adds two header rows and two header columns, so three names give a 5×5 grid with
			// data in rows and columns 1 to 3.
			int bunkyVelikost = nazvy.Length + 2;

			#region Nulová validace vstupních dat
			// If the dimensions differ from the name count, the form is disposed and setup stops,
			// so the caller gets back a disposed form. A matrix of any other type passes both
			// checks, and its cells are then left empty.
			if (matice is VrcholDP[,])
				if (((VrcholDP[,])matice).GetLength(0) != nazvy.Length || ((VrcholDP[,])matice).GetLength(1) != nazvy.Length)
				{
					Dispose();
					return;
				}
			if (matice is Double[,])
				if (((Double[,])matice).GetLength(0) != nazvy.Length || ((Double[,])matice).GetLength(1) != nazvy.Length)
				{
					Dispose();
					return;
				}
			#endregion

			#region Vzhledy článků
			zvyraznenaBunkaView.BackColor = Color.FromKnownColor(KnownColor.Highlight);
			bunkaView.BackColor = Color.FromKnownColor(KnownColor.Window);
			#endregion	
	
			#region Nastavení gridu 
			grid.ColumnsCount = bunkyVelikost;
			grid.RowsCount = bunkyVelikost;

			#region Popisné články leva a horní
			grid[0, 0] = new SourceGrid.Cells.Header("Z \\ Do");
			grid[0, 0] = new SourceGrid.Cells.ColumnHeader("Z \\ Do");
			// All four corner cells get centred header captions.
			grid[0,0].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

			grid[0, bunkyVelikost - 1] = new SourceGrid.Cells.Header("Do / Z");
			grid[0,bunkyVelikost-1].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

			grid[bunkyVelikost-1, 0] = new SourceGrid.Cells.Header("Z / Do");
			grid[bunkyVelikost-1,0].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

			grid[bunkyVelikost - 1, bunkyVelikost - 1] = new SourceGrid.Cells.Header("Do \\ Z");
			grid[bunkyVelikost-1,bunkyVelikost-1].View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
			#endregion
			
			#region Zbytek článků
			// Name i-1 goes to position i in the top and bottom header rows and in the left and
			// right header columns.
			for (int i = 1; i < bunkyVelikost-1; i++)
			{
				grid[0,i] = new SourceGrid.Cells.ColumnHeader(nazvy[i-1]);
				grid[bunkyVelikost-1,i] = new SourceGrid.Cells.ColumnHeader(nazvy[i-1]);
				grid[i,0] = new SourceGrid.Cells.RowHeader(nazvy[i-1]);
				grid[i,bunkyVelikost-1] = new SourceGrid.Cells.RowHeader(nazvy[i-1]);
			}
			
			// The data is filled in before AutoSize runs, so the column widths take both headers
			// and values into account.
			NastavMatici(matice);
			#endregion

			#region Nalezni si sama velikosti sloupců
			grid.Columns.AutoSize(true);
			#endregion

			#region Událost na kliknutí v gridu
			grid.MouseClick += gridOnMouseClick;
			#endregion
			#endregion

		}
		
		/// <summary>
		/// Nastavuje jednotlivé hodnoty do matice a zvýrazní změny
		/// </summary>
		/// <param name="zmeneneBunkyData">Údaje o bunkách, které byli pozměněny
		/// 0. pole je index radku; 1. pole je index sloupce; 2. pole je nova hodnota, pokud se jedna o pole obsahující null, tak se bunka nemění</param>
		public void AktualizujAZvyrazniZmenenePolozkyMatice(Object[] zmeneneBunkyData)
		{
			#region Vyčistit stávající bunky
			// Cells highlighted by the previous call go back to the plain view, so only the newest
			// changes stay highlighted.
			if (bunkyZmeneneVMinulemKroku.Length > 0)
			{
				// Each stored entry is an int[2] of grid coordinates that are already shifted by
				// one.
				foreach(int[] souradnice in bunkyZmeneneVMinulemKroku)
					grid[souradnice[0],souradnice[1]].View = bunkaView; 
			}

			//Toto je nejrychlejší a nejbezpečnější způsob mazání objektu z paměti, kterou
			//tady známe spolu s nutnějším zajištěním GC
			bunkyZmeneneVMinulemKroku = new Object[0];
			#endregion


			#region Pokud Matice obsahuje nejaký změny, tak je to tady vyřešen
			// A null argument only clears the old highlights.
			if (zmeneneBunkyData != null)
			{
				foreach(Object[] zmenenaData in zmeneneBunkyData)
				{
					// An entry whose new value is null is neither written nor remembered for the
					// next reset.
					if (zmenenaData[2] == null)
						continue;
					// The array grows by one for each kept entry, so three changes leave three
					// stored coordinates.
					Array.Resize(ref bunkyZmeneneVMinulemKroku, bunkyZmeneneVMinulemKroku.Length + 1);
					// Matrix index (0, 2) is stored and updated as grid cell (1, 3).
					bunkyZmeneneVMinulemKroku[bunkyZmeneneVMinulemKroku.Length - 1] = new int[2] { (int)zmenenaData[0] + 1, (int)zmenenaData[1] + 1 };

					grid[(int)zmenenaData[0] + 1, (int)zmenenaData[1] + 1].Value = zmenenaData[2].ToString();
					grid[(int)zmenenaData[0] + 1, (int)zmenenaData[1] + 1].View = zvyraznenaBunkaView;
				}
			}
			#endregion
			
			grid.Refresh();
		}

		/// <summary>
		/// Nastaví matici v Gridu na pouze non-null hodnoty
		/// </summary>
		/// <param name="matice">Matice ze které se budou navrácet data</param>
		public void NastavMatici(Object matice)
		{
			// Double[,] is checked first. Any other type leaves the grid unchanged.
			if (matice is Double[,])
				nastavMatici((Double[,])matice);
			else
				if(matice is VrcholDP[,])
					nastavMatici((VrcholDP[,])matice);
		}

		#region Testuje co je vybráno v tabulce
		/// <summary>
		/// Turns the active grid position into matrix indices and gives -1 for a header row or
		/// column. Grid column 2 gives 1, while column 0 or ColumnsCount-1 gives -1.
		/// </summary>
		public void DejOznacenouBunkuMatice(ref int radek, ref int sloupec)
		{
			//Pokud dám ActivePosition.Column - 1, tak by to mělo být OK
			if (grid.Selection.ActivePosition.Column > 0
				&& grid.Selection.ActivePosition.Column < grid.ColumnsCount - 1)
				sloupec = grid.Selection.ActivePosition.Column - 1;
			else
				sloupec = -1;

			if (grid.Selection.ActivePosition.Row > 0
				&& grid.Selection.ActivePosition.Row < grid.RowsCount - 1)
				radek = grid.Selection.ActivePosition.Row - 1;
			else
				radek = -1;
		}
		#endregion


		#region Nastaví matici
		/// <summary>
		/// Relies on the grid size set in the constructor matching the matrix. Cells are created on
		/// the first call, reused later, and each one is reset to the plain view.
		/// </summary>
		private void nastavMatici(VrcholDP[,] matice)
		{
			for (int i = 1; i < grid.RowsCount - 1; i++)
				for (int j = 1; j < grid.ColumnsCount - 1; j++)
				{
					String obsah = matice[i-1,j-1].Nazev;

					if (grid[i, j] == null) grid[i, j] = new Cell(obsah);
					else grid[i, j].Value = obsah;

					grid[i,j].View = bunkaView;
				}
		}

		/// <summary>
		/// Each value is rounded to Konstanty.Zaokrouhlovani decimal places before it is turned
		/// into text.
		/// </summary>
		private void nastavMatici(Double[,] matice)
		{
			for (int i = 1; i < grid.RowsCount - 1; i++)
				for (int j = 1; j < grid.ColumnsCount - 1; j++)
				{
					Double obsah = matice[i-1,j-1];

					if (grid[i, j] == null) grid[i, j] = new Cell(Math.Round(obsah, Konstanty.Zaokrouhlovani).ToString());
					else grid[i, j].Value = Math.Round(obsah, Konstanty.Zaokrouhlovani).ToString();

					grid[i,j].View = bunkaView;
				}
		}
		#endregion

		#region Gridová událost na klik, zjištuje na co se kliklo
		/// <summary>
		/// Uses the selection's active position rather than the mouse coordinates to decide what
		/// was clicked.
		/// </summary>
		private void gridOnMouseClick(Object sender, MouseEventArgs e)
		{
			if (grid.Selection.ActivePosition.Column >= 1
				&& grid.Selection.ActivePosition.Column < grid.ColumnsCount - 1
				&& grid.Selection.ActivePosition.Row >= 1
				&& grid.Selection.ActivePosition.Row < grid.RowsCount - 1)
				OnCellSelected(EventArgs.Empty);
		}
		#endregion 

		#region Událost onCellSelected

		private void OnCellSelected(EventArgs e)
		{
			// The handler is copied to a local first, so a subscriber removed between the check
			// and the call cannot cause a null invocation.
			EventHandler handler = CellSelected;
			if (handler != null)
				handler(this, e);
		}

		#endregion




#region Událost OnClosing, stahuje okno z paměti - použito pro výstup z grafu
		/// <summary>
		/// Cancels the close and hides the form instead, so the same instance can be updated and
		/// shown again.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			e.Cancel = true;

			Hide();
		}
#endregion

#region Privátní proměnné microsoftu
		private System.ComponentModel.IContainer components = null;
		private SourceGrid.Grid grid;
		/// <summary>
		/// Uvolní všechny použité zdroje.
		/// </summary>
		/// <param name="disposing">hodnota true, jestliže by se spravované prostředky měly odstranit; 
		/// jinak false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
#endregion

#region Inicializace formu microsoftem
		/// <summary>
		/// The grid fills the form, with sorting disabled and whole-row selection; the form is a
		/// topmost tool window placed by the Location set in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grid = new SourceGrid.Grid();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.AutoSize = true;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.EnableSort = false;
			this.grid.Location = new System.Drawing.Point(0, 0);
			this.grid.Name = "grid";
			this.grid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
			this.grid.SelectionMode = SourceGrid.GridSelectionMode.Row;
			this.grid.Size = new System.Drawing.Size(484, 362);
			this.grid.TabIndex = 0;
			this.grid.TabStop = true;
			this.grid.ToolTipText = "";
			// 
			// FloydMaticeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(484, 362);
			this.Controls.Add(this.grid);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "FloydMaticeForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Floydův algoritmus matice vzdáleností";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
#endregion
	}
}
