/*
 * Abstract base for printable reports built on a C1 print document. Subclasses fill FinishedReport
 * in BuildReport, and FinishedXLSXReport in BuildXLSXReport. This class runs the build, exposes
 * the result to WPF as ReportToShow, and exports, prints or disposes it. Building runs inline
 * through CreateReport or on a background STA thread through GenerateReport, and both paths end
 * with a change notification for ReportToShow. Export and print return silently while
 * FinishedReport is null, so they must follow a build.
 */
using C1.C1Preview;
using System;
using System.Drawing.Printing;
using System.IO;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace RenderImageExample {
	public abstract class BaseReport : BaseClass {

		#region [ Events ]
		
		/// <summary>
		/// Backing delegate for OnReportFinished; the IsGeneratingReport setter invokes it
		/// directly.
		/// </summary>
		private NullEventHandler OnReportFinishedEvent;
		public event NullEventHandler OnReportFinished {
			add {

				NullEventHandler OriginalEvent;
				NullEventHandler OldEvent;

				// Lock-free subscribe: combine against a snapshot and publish only if no other
				// thread replaced the delegate meanwhile, otherwise retry with the fresh value.
				do {
					OriginalEvent = OnReportFinishedEvent;

					var Modified = (NullEventHandler)Delegate.Combine( OriginalEvent, value );

					OldEvent = System.Threading.Interlocked.CompareExchange( ref OnReportFinishedEvent, Modified, OriginalEvent );
				} while ( OldEvent != OriginalEvent );
			}
			remove {

				NullEventHandler OriginalEvent;
				NullEventHandler OldEvent;

				// Same compare-and-swap retry as in add, so concurrent unsubscribes never
				// overwrite each other's changes.
				do {
					OriginalEvent = OnReportFinishedEvent;

					var Modified = ( NullEventHandler )Delegate.Remove( OriginalEvent, value );

					OldEvent = System.Threading.Interlocked.CompareExchange( ref OnReportFinishedEvent, Modified, OriginalEvent );
				} while ( OldEvent != OriginalEvent );
			}
		}

		#endregion

		public class ReportUIConfiguration {

			/// <summary>
			/// The internal setter lets only code in this assembly change it, such as a ConfigureUI
			/// override.
			/// </summary>
			public bool PortfolioSelection { get; internal set; }
		}

		#region [ Actions ]

		protected BaseReport() {

			// The subclass override runs before the subclass constructor body, so it can rely only
			// on field initializers.
			this.ConfigureUI();
		}

		/// <summary>
		/// Builds synchronously on the caller's thread, so ReportToShow is ready when this returns.
		/// </summary>
		public void CreateReport() {
			this.Thread_BuildReport();
		}

		public void GenerateReport() {

			// Runs the same build off the caller's thread and returns at once; IsBackground keeps
			// the thread from holding the process open, and STA is required for WPF document
			// objects.
			System.Threading.Thread BackgroundReport = new System.Threading.Thread( Thread_BuildReport );
			BackgroundReport.IsBackground = true;
			BackgroundReport.SetApartmentState( System.Threading.ApartmentState.STA );
			BackgroundReport.Name = string.Format( "{0} report building", this.Name );
			BackgroundReport.Start();
		}

		[Obsolete("This function is obsolete; Use ToPrint()")]
		public void Print() {
			this.FinishedReport.Print();
		}

		public void ToXLSX(string DestinationFile) {
			// Export
			if ( this.FinishedReport == null )
				return;
			// Returns without touching the destination file when the subclass declared no Excel
			// output.
			if ( !this.HasXLSXOutput )
				return;

			if ( File.Exists( DestinationFile ) == true )
			{
				try
				{
					File.Delete( DestinationFile );
				}
				catch ( IOException )
				{
					StatusMessage = "File Open - Cannot Save";
					// A locked file aborts the export; any other delete failure only sets the
					// status, and the export still proceeds.
					MessageBox.Show( "File Currently Open - Close File or Another Filename" );
					return;

				}
				catch
				{
					StatusMessage = "Error Deleting";
				}
			}
			
			StatusMessage = "Building Excel file...";
			// The override must assign FinishedXLSXReport, which is exported on the next line.
			BuildXLSXReport();				
			FinishedXLSXReport.Export( DestinationFile, OutputRange.All, true );
			StatusMessage = "Excel Build Complete";
		}

		public void ToPDF( string DestinationFile) {
			// Export
			if ( this.FinishedReport == null )
				return;

			// Overwrites by deleting the old file first; a locked file ends the export with a
			// message and no PDF is written.
			if ( File.Exists( DestinationFile ) == true )
			{
				try
				{
					File.Delete( DestinationFile );
				}
				catch ( IOException )
				{
					StatusMessage = "File Open - Cannot Save";
					MessageBox.Show( "File Currently Open - Close File or Enter Another Filename" );
					return;

				}
			}

			this.FinishedReport.Export( DestinationFile, OutputRange.All, true );
		}

		public void ToPrint() {

			// -Print Dialog
			if ( this.FinishedReport == null )
				return;

			PrinterSettings Settings = new PrinterSettings();

			// Carries the report's landscape layout into the dialog's default page settings so the
			// printer matches the document.
			if ( this.FinishedReport.PageLayout.PageSettings.Landscape )
				Settings.DefaultPageSettings.Landscape = true;

			this.FinishedReport.PrintDialog( Settings, null, true );
		}
		#endregion

		#region [ Methods ]

		public override int CompareTo(object obj) {
			throw new NotImplementedException();
		}

		public override void Dispose() {

			this.DisposeDefined = true;

			// Nulling the field after disposal makes ReportToShow return null and makes the export
			// and print methods return early.
			if ( FinishedReport != null ) {
				this.FinishedReport.Dispose();
				this.FinishedReport = null;
			}
			base.Dispose();
		}

		#endregion

		#region [ Helper Methods ]

		/// <summary>
		/// Measurements are in twips, 1440 per INCH: LINE_SPACING 240 is a sixth of an inch,
		/// PORTRAIT_WIDTH 12240 is 8.5 inches, PORTRAIT_HEIGHT 15840 is 11 inches, and the 720
		/// margins are half an inch.
		/// </summary>
		protected const int LINE_SPACING = 240;

		protected const int PORTRAIT_HEIGHT = 15840;
		protected const int PORTRAIT_WIDTH = 12240;

		protected const int PORTRAIT_MARGIN_TOP = 720;
		protected const int PORTRAIT_MARGIN_BOTTOM = 720;

		protected const int HALF_INCH = 720;
		protected const int INCH = 1440;

		protected static readonly Color BLACK       = Color.FromArgb( 255, 000, 000, 000 );
		protected static readonly Color GREY        = Color.FromArgb( 255, 200, 200, 200 );
		protected static readonly Color RED         = Color.FromArgb( 255, 255, 0, 0 );
		/// <summary>
		/// Alpha 0 makes this fully transparent whatever its RGB values.
		/// </summary>
		protected static readonly Color TRANSPARENT = Color.FromArgb( 000, 000, 000, 000 );
		protected static readonly Color WHITE       = Color.FromArgb( 255, 255, 255, 255 );

		/// <summary>
		/// Filled by BuildReport; every export, print and ReportToShow reads it.
		/// </summary>
		protected C1PrintDocument FinishedReport;
		protected C1PrintDocument FinishedXLSXReport;


		/// <summary>
		/// Override this to build the report.
		/// </summary>
		protected abstract void BuildReport();
		protected abstract void BuildXLSXReport();

		/// <summary>
		/// This function may be called at anytime. Define the file name, status, and report version/type.
		/// </summary>
		protected abstract void ConfigureUI();

		/// <summary>
		/// Create the header that will stay at the top of the page
		/// </summary>
		protected abstract RenderObject CreateHeader();

		/// <summary>
		/// Create the footer that will stay at the bottom of the page
		/// </summary>
		/// <returns>Override this method to customize the footer</returns>
		protected virtual RenderObject CreateFooter() {
			var A = new RenderArea();
			{
				{
					// Bold 20-point centred disclaimer with 5 mm spacing below it, stacked above
					// the page number in the area.
					var t = new RenderText( "For Professional Use Only - Not For The Public" );
					{
						t.Style.FontBold = true;
						t.Style.FontName = "Calibri";
						t.Style.FontSize = 20;
						t.Style.Spacing.Bottom = new Unit( 5, UnitTypeEnum.Mm );
						t.Style.TextAlignHorz = AlignHorzEnum.Center;
					}
					A.Children.Add( t );
				}

				{
					// The print document replaces the bracketed tag with the current page number
					// when rendering.
					var p = new RenderText( "[PageNo]" );
					{
						p.Style.FontSize = 12;
						p.Style.TextAlignHorz = AlignHorzEnum.Center;
					}
					A.Children.Add( p );
				}

			}
			return A;
		}
		/// <summary>
		/// Thread 'runner'
		/// </summary>
		private void Thread_BuildReport() {
			// The subclass fills FinishedReport first; the notification afterwards makes bound
			// viewers re-read ReportToShow.
			BuildReport();
			this.OnPropertyChanged( "ReportToShow" );
		}

		#endregion

		#region [ Props ]

		private bool gsCanPrint = false;
		public bool CanPrint {
			get {
				return this.gsCanPrint;
			}
			protected set {
				// Skipping unchanged values avoids redundant notifications; the other settable
				// properties below follow the same pattern.
				if ( this.gsCanPrint.Equals( value ) )
					return;

				this.gsCanPrint = value;
				this.OnPropertyChanged( "CanPrint" );
			}
		}

		public string DefaultFilename {
			get {
				return string.Format( "{0}", this.Name );
			}
		}

		private bool gsHasPDFOutput = false;
		public bool HasPDFOutput {
			get {
				return this.gsHasPDFOutput;
			}
			protected set {
				if ( this.gsHasPDFOutput.Equals( value ) )
					return;

				this.gsHasPDFOutput = value;
				this.OnPropertyChanged( "HasPDFOutput" );
			}
		}

		private bool gsHasXLSXOutput = false;
		public bool HasXLSXOutput
		{
			get
			{
				return gsHasXLSXOutput;
			}
			protected set
			{
				if(gsHasXLSXOutput.Equals(value))
					return;

				this.gsHasXLSXOutput = value;
				this.OnPropertyChanged("HasXLSXOutput");
			}	
		}

		private bool gsIsGeneratingReport = false;
		public bool IsGeneratingReport {
			get {
				return this.gsIsGeneratingReport;
			}
			protected set {

				if ( this.gsIsGeneratingReport == value )
					return;

				this.gsIsGeneratingReport = value;
				this.OnPropertyChanged( "IsGeneratingReport" );

				// Only a real change to false raises OnReportFinished; setting false while already
				// false raises nothing.
				if ( value == false )
					if ( OnReportFinishedEvent != null ) 
						OnReportFinishedEvent();
			}
		}

		private string gsName = "This report has no name";
		public string Name {
			get {
				return this.gsName;
			}
			set {
				if ( this.gsName.Equals( value ) )
					return;

				this.gsName = value;
				this.OnPropertyChanged( "Name" );
			}
		}

		public FixedDocumentSequence ReportToShow {
			get {

				if ( this.FinishedReport != null )
					return this.FinishedReport.FixedDocumentSequence;

				return null;
			}
		}

		private string gsStatusMessage = "Idle";
		public string StatusMessage {
			get {
				return this.gsStatusMessage;
			}
			protected set {
				if ( this.gsStatusMessage.Equals( value ) )
					return;

				this.gsStatusMessage = value;
				this.OnPropertyChanged( "StatusMessage" );
			}
		}

		public ReportUIConfiguration UIConfiguration = new ReportUIConfiguration();


		#endregion

	}
}
