/*
 * Checks BaseClass's contract through a small subclass, Holding. Changes made while notices are
 * paused come out as a single notice on resume. The lambda overload names the property it reads,
 * and Dispose throws until the subclass sets DisposeDefined.
 */
namespace RenderImageExample.Tests {

	using System;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using Xunit;

	public class BaseClassTests {

		private class Holding : BaseClass {

			private int gsCount;
			public int Count {
				get {
					return this.gsCount;
				}
				set {
					this.gsCount = value;
					this.OnPropertyChanged( "Count" );
				}
			}

			public string Name { get; set; }

			/// <summary>
			/// Copied into DisposeDefined just before base.Dispose runs, so a test can choose
			/// whether the base throws.
			/// </summary>
			public bool DefinesDispose;

			public void Raise( Expression<Func<BaseClass, object>> Expression ) {
				this.OnPropertyChanged( Expression );
			}

			public override int CompareTo( object obj ) {
				throw new NotImplementedException();
			}

			public override void Dispose() {
				this.DisposeDefined = this.DefinesDispose;
				base.Dispose();
			}
		}

		[Fact]
		public void ChangesAreRaisedWhileRunningAndOnceOnResume() {
			var H = new Holding();
			var Raised = new List<string>();
			System.ComponentModel.PropertyChangedEventHandler Handler = ( s, e ) => Raised.Add( e.PropertyName );
			H.PropertyChanged += Handler;

			H.Count = 1;
			H.PausePropertyChanges();
			H.Count = 2;
			H.Count = 3;
			Assert.Equal( new[] { "Count" }, Raised );
			// Count was set to 2 and 3 while paused, yet only one more "Count" arrives, so the
			// list grows from one entry to two.
			H.ResumePropertyChanges();
			Assert.Equal( new[] { "Count", "Count" }, Raised );

			H.Count = 4;
			Assert.Equal( new[] { "Count", "Count", "Count" }, Raised );

			H.PropertyChanged -= Handler;
			H.Count = 5;
			Assert.Equal( 3, Raised.Count );
		}

		[Fact]
		public void TheLambdaOverloadNamesThePropertyOrThrows() {
			var H = new Holding();
			var Raised = new List<string>();
			H.PropertyChanged += ( s, e ) => Raised.Add( e.PropertyName );

			H.Raise( x => ( ( Holding )x ).Count );
			H.Raise( x => ( ( Holding )x ).Name );
			Assert.Equal( new[] { "Count", "Name" }, Raised );

			// A lambda whose body reads no property, here a method call, makes the overload throw.
			Assert.Throws<InvalidOperationException>( () => H.Raise( x => x.ToString() ) );
		}

		[Fact]
		public void DisposeThrowsUnlessTheSubclassDefinesIt() {
			var H = new Holding();
			// DefinesDispose is still false, so DisposeDefined is false when base.Dispose runs.
			Assert.Throws<NotImplementedException>( () => H.Dispose() );

			H.DefinesDispose = true;
			H.Dispose();
		}
	}
}
