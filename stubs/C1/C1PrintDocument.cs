// Stands in for ComponentOne's paid C1.WPF.C1Report.4: the print document. It is no renderer: it
// sets the texts and images of the document plainly one under another on 8.5 x 11 inch pages (the page
// header at the top, the page footer at the bottom), and shows, exports to PDF (through PDFsharp) and
// prints those pages. Table widths, heights, spans, colours and grid lines are not drawn.
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace C1.C1Preview {

	public class C1PrintDocument : IDisposable {

		private static readonly FontFamily Arial = new FontFamily( "Arial" );

		static C1PrintDocument() {
			GlobalFontSettings.UseWindowsFontsUnderWindows = true;
		}

		public RenderArea Body { get; } = new RenderArea();
		public PageLayout PageLayout { get; set; } = new PageLayout();

		#region [ Actions ]

		public void Clear() {
			this.Body.Children.Clear();
		}

		/// <summary>
		/// Writes the pages to a PDF file (the stand-in shows no progress)
		/// </summary>
		public void Export( string FileName, OutputRange Range, bool ShowProgress ) {
			var Left = this.PageLayout.PageSettings.LeftMargin.ToDips();
			var Size = this.PageSize();

			using ( var Pdf = new PdfDocument() ) {
				foreach ( var Lines in this.Pages() ) {
					var Page = Pdf.AddPage();
					Page.Width = XUnit.FromPresentation( Size.Width );
					Page.Height = XUnit.FromPresentation( Size.Height );

					using ( var Graphics = XGraphics.FromPdfPage( Page, XGraphicsUnit.Presentation ) ) {
						foreach ( var L in Lines ) {
							if ( L.Image != null )
								Graphics.DrawImage( XImage.FromStream( Png( L.Image ) ), Left, L.Top, L.Width, L.Height );
							else
								Graphics.DrawString( L.Text, new XFont( "Arial", L.Size, L.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular ), XBrushes.Black, Left, L.Top, XStringFormats.TopLeft );
						}
					}
				}
				Pdf.Save( FileName );
			}
		}

		/// <summary>
		/// Prints the pages on the default printer
		/// </summary>
		public void Print() {
			new System.Windows.Controls.PrintDialog().PrintDocument( this.FixedDocument().DocumentPaginator, "Report" );
		}

		/// <summary>
		/// Shows the print dialog, in landscape when the page settings (else the printer's defaults) say so, and prints if the user accepts
		/// </summary>
		public void PrintDialog( PrinterSettings Settings, PageSettings PageSettings, bool ShowProgress ) {
			var Dialog = new System.Windows.Controls.PrintDialog();

			if ( ( PageSettings ?? Settings.DefaultPageSettings ).Landscape )
				Dialog.PrintTicket.PageOrientation = PageOrientation.Landscape;

			if ( Dialog.ShowDialog() == true )
				Dialog.PrintDocument( this.FixedDocument().DocumentPaginator, "Report" );
		}

		public void Dispose() {
			foreach ( var Cell in new[] { this.Body, this.PageLayout.PageHeader, this.PageLayout.PageFooter }.SelectMany( Parts ).OfType<TableCell>() )
				Cell.Image?.Dispose();

			this.Clear();
			this.PageLayout = new PageLayout();
		}

		#endregion

		#region [ Props ]

		/// <summary>
		/// The pages, built anew on the reading thread
		/// </summary>
		public FixedDocumentSequence FixedDocumentSequence {
			get {
				var Reference = new DocumentReference();
				Reference.SetDocument( this.FixedDocument() );

				var Sequence = new FixedDocumentSequence();
				Sequence.References.Add( Reference );
				return Sequence;
			}
		}

		#endregion

		#region [ Layout ]

		/// <summary>
		/// One line of text or one image, placed on a page (lengths in 1/96 inch)
		/// </summary>
		private class Line {
			public string Text;
			public double Size;
			public bool Bold;
			public System.Drawing.Image Image;
			public double Width;
			public double Height;
			public double Top;
		}

		private Size PageSize() {
			return this.PageLayout.PageSettings.Landscape ? new Size( 11 * 96, 8.5 * 96 ) : new Size( 8.5 * 96, 11 * 96 );
		}

		private FixedDocument FixedDocument() {
			var Left = this.PageLayout.PageSettings.LeftMargin.ToDips();
			var Size = this.PageSize();
			var Document = new FixedDocument();

			foreach ( var Lines in this.Pages() ) {
				var Page = new FixedPage { Width = Size.Width, Height = Size.Height };

				foreach ( var L in Lines ) {
					FrameworkElement Element;
					if ( L.Image != null )
						Element = new Image { Source = BitmapFrame.Create( Png( L.Image ), BitmapCreateOptions.None, BitmapCacheOption.OnLoad ), Width = L.Width, Height = L.Height };
					else
						Element = new TextBlock { Text = L.Text, FontFamily = Arial, FontSize = L.Size, FontWeight = L.Bold ? FontWeights.Bold : FontWeights.Normal };

					FixedPage.SetLeft( Element, Left );
					FixedPage.SetTop( Element, L.Top );
					Page.Children.Add( Element );
				}
				Document.Pages.Add( new PageContent { Child = Page } );
			}
			return Document;
		}

		/// <summary>
		/// Each page holds the page header from the top margin, the page footer up to the bottom margin, and between
		/// them the body's lines that fit (at least one), "[PageNo]" replaced by the page's number
		/// </summary>
		private List<List<Line>> Pages() {
			var Settings = this.PageLayout.PageSettings;
			var Size = this.PageSize();
			var Width = Size.Width - Settings.LeftMargin.ToDips() - Settings.RightMargin.ToDips();
			var Body = Lines( this.Body, Width ).ToList();
			var Next = 0;
			var Pages = new List<List<Line>>();

			do {
				var Page = new List<Line>();
				var Number = ( Pages.Count + 1 ).ToString();
				var Footer = Lines( this.PageLayout.PageFooter, Width ).ToList();
				var Bottom = Size.Height - Settings.BottomMargin.ToDips() - Footer.Sum( L => L.Height );

				var Top = Stack( Page, Lines( this.PageLayout.PageHeader, Width ), Settings.TopMargin.ToDips(), Number );

				for ( var First = Next; Next < Body.Count && ( Next == First || Top + Body[ Next ].Height <= Bottom ); Next++ )
					Top = Stack( Page, new[] { Body[ Next ] }, Top, Number );

				Stack( Page, Footer, Bottom, Number );
				Pages.Add( Page );
			} while ( Next < Body.Count );

			return Pages;
		}

		/// <summary>
		/// Places the lines one under another from Top, and returns where the next one goes
		/// </summary>
		private static double Stack( List<Line> Page, IEnumerable<Line> Lines, double Top, string Number ) {
			foreach ( var L in Lines ) {
				L.Top = Top;
				Top += L.Height;
				if ( L.Text != null )
					L.Text = L.Text.Replace( "[PageNo]", Number );
				Page.Add( L );
			}
			return Top;
		}

		/// <summary>
		/// The texts and table cells of a render object in reading order: areas child by child, tables row by row,
		/// each cell followed by what its area holds
		/// </summary>
		private static IEnumerable<object> Parts( RenderObject Object ) {
			if ( Object is RenderText )
				yield return Object;

			if ( Object is RenderArea Area )
				foreach ( var Child in Area.Children )
					foreach ( var Part in Parts( Child ) )
						yield return Part;

			if ( Object is RenderTable Table )
				foreach ( var Row in Table.Cells.Rows.Items )
					foreach ( var Cell in Row.Items ) {
						yield return Cell;
						foreach ( var Part in Parts( Cell.Area ) )
							yield return Part;
					}
		}

		/// <summary>
		/// The lines of a render object, no wider than Width: each text wrapped, each cell's image scaled down to fit
		/// </summary>
		private static IEnumerable<Line> Lines( RenderObject Object, double Width ) {
			foreach ( var Part in Parts( Object ) ) {
				var Text = Part as RenderText;
				var Cell = Part as TableCell;

				foreach ( var L in Text != null ? Wrap( Text.Text, Text.Style, Width ) : Wrap( Cell.Text, Cell.Style, Width ) )
					yield return L;

				if ( Cell?.Image != null ) {
					var ImageWidth = Cell.Image.Width * 96 / Cell.Image.HorizontalResolution;
					var Scale = Math.Min( 1, Width / ImageWidth );
					yield return new Line { Image = Cell.Image, Width = ImageWidth * Scale, Height = Cell.Image.Height * 96 / Cell.Image.VerticalResolution * Scale };
				}
			}
		}

		/// <summary>
		/// Breaks a text at its spaces into lines no wider than Width (a longer word stands alone)
		/// </summary>
		private static IEnumerable<Line> Wrap( string Text, Style Style, double Width ) {
			if ( string.IsNullOrEmpty( Text ) )
				yield break;

			var Size = Style.FontSize * 96 / 72;
			var Face = new Typeface( Arial, FontStyles.Normal, Style.FontBold ? FontWeights.Bold : FontWeights.Normal, FontStretches.Normal );
			Func<string, Line> Make = S => new Line { Text = S, Size = Size, Bold = Style.FontBold, Height = Arial.LineSpacing * Size };

			var Words = Text.Split( ' ' );
			var Current = Words[ 0 ];
			foreach ( var Word in Words.Skip( 1 ) ) {
				if ( new FormattedText( Current + " " + Word, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, Face, Size, Brushes.Black, 1.0 ).Width > Width ) {
					yield return Make( Current );
					Current = Word;
				} else
					Current += " " + Word;
			}
			yield return Make( Current );
		}

		private static MemoryStream Png( System.Drawing.Image Image ) {
			var Stream = new MemoryStream();
			Image.Save( Stream, System.Drawing.Imaging.ImageFormat.Png );
			Stream.Position = 0;
			return Stream;
		}

		#endregion
	}
}
