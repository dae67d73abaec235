// Stands in for ComponentOne's paid C1.WPF.C1Report.4: the document model that the reports fill
// (render objects, tables, styles, units and page settings). It keeps what the report sets;
// C1PrintDocument turns it into pages.
using System.Collections.Generic;
using DashStyle = System.Drawing.Drawing2D.DashStyle;
using System.Windows.Media;

namespace C1.C1Preview {

	public enum UnitTypeEnum { Inch, Mm, Pixel, Point }
	public enum AlignHorzEnum { Left, Center, Right }
	public enum AlignVertEnum { Center, Bottom }
	public enum FlowAlignEnum { RightBaseline }
	public enum BreakEnum { Page }
	public enum OutputRange { All }

	public struct Unit {

		public Unit( double Value, UnitTypeEnum Units ) {
			this.Value = Value;
			this.Units = Units;
		}

		public double Value { get; }
		public UnitTypeEnum Units { get; }

		/// <summary>
		/// A plain number is taken in inches
		/// </summary>
		public static implicit operator Unit( double Value ) {
			return new Unit( Value, UnitTypeEnum.Inch );
		}

		/// <summary>
		/// The length in device independent pixels (1/96 inch)
		/// </summary>
		internal double ToDips() {
			switch ( this.Units ) {
				case UnitTypeEnum.Inch: return this.Value * 96;
				case UnitTypeEnum.Mm: return this.Value * 96 / 25.4;
				case UnitTypeEnum.Point: return this.Value * 96 / 72;
				default: return this.Value;
			}
		}
	}

	public class LineDef {

		public LineDef( Unit Width, Color Color, DashStyle DashStyle ) {
			this.Width = Width;
			this.Color = Color;
			this.DashStyle = DashStyle;
		}

		public Unit Width { get; }
		public Color Color { get; }
		public DashStyle DashStyle { get; }
	}

	public class Spacing {
		public Unit All { get; set; }
		public Unit Left { get; set; }
		public Unit Bottom { get; set; }
	}

	public class GridLines {
		public LineDef All { get; set; }
		public LineDef Left { get; set; }
		public LineDef Right { get; set; }
		public LineDef Top { get; set; }
		public LineDef Bottom { get; set; }
	}

	/// <summary>
	/// The print document reads only FontBold and FontSize from a style and sets all text in Arial
	/// at the left margin, so FontName, LineSpacing, alignment, colours, spacing and grid lines
	/// change nothing, unlike ComponentOne, which applies them.
	/// </summary>
	public class Style {
		public bool FontBold { get; set; }
		public string FontName { get; set; }
		/// <summary>
		/// In points
		/// </summary>
		public double FontSize { get; set; } = 10;
		public double LineSpacing { get; set; }
		public AlignHorzEnum TextAlignHorz { get; set; }
		public AlignVertEnum TextAlignVert { get; set; }
		public FlowAlignEnum FlowAlign { get; set; }
		public Color TextColor { get; set; }
		public Color BackColor { get; set; }
		public Spacing Spacing { get; } = new Spacing();
		public GridLines GridLines { get; } = new GridLines();
	}

	public abstract class RenderObject {
		public Style Style { get; } = new Style();
	}

	public class RenderArea : RenderObject {
		public List<RenderObject> Children { get; } = new List<RenderObject>();
	}

	public class RenderText : RenderObject {

		public RenderText( string Text ) {
			this.Text = Text;
		}

		public string Text { get; set; }
	}

	public class RenderEmpty : RenderObject {
		/// <summary>
		/// BreakAfter is kept but no page break follows, because the print document skips
		/// RenderEmpty objects when it lays out pages, unlike ComponentOne, where BreakEnum.Page
		/// starts a new page after the object.
		/// </summary>
		public BreakEnum BreakAfter { get; set; }
	}

	/// <summary>
	/// A list that grows to hold any index it is asked for
	/// </summary>
	public class GrowingList<T> where T : new() {

		internal readonly List<T> Items = new List<T>();

		public T this[ int Index ] {
			get {
				while ( this.Items.Count <= Index )
					this.Items.Add( new T() );
				return this.Items[ Index ];
			}
		}
	}

	public class TableCol {
		public Unit Width { get; set; }
	}

	public class TableRow {
		public Unit Height { get; set; }
	}

	public class TableCells {

		internal readonly GrowingList<GrowingList<TableCell>> Rows = new GrowingList<GrowingList<TableCell>>();

		public TableCell this[ int Row, int Col ] {
			get { return this.Rows[ Row ][ Col ]; }
		}
	}

	public class TableCell {
		public Style Style { get; } = new Style();
		public string Text { get; set; }
		public System.Drawing.Image Image { get; set; }
		public int SpanRows { get; set; }
		public int SpanCols { get; set; }
		public RenderArea Area { get; } = new RenderArea();
	}

	public class RenderTable : RenderObject {
		public Style CellStyle { get; } = new Style();
		public GrowingList<TableCol> Cols { get; } = new GrowingList<TableCol>();
		public GrowingList<TableRow> Rows { get; } = new GrowingList<TableRow>();
		public TableCells Cells { get; } = new TableCells();
	}

	public class C1PageSettings {
		public Unit TopMargin { get; set; }
		public Unit BottomMargin { get; set; }
		public Unit LeftMargin { get; set; }
		public Unit RightMargin { get; set; }
		public bool Landscape { get; set; }
	}

	public class PageLayout {
		public C1PageSettings PageSettings { get; set; } = new C1PageSettings();
		public RenderObject PageHeader { get; set; }
		public RenderObject PageFooter { get; set; }
	}
}
