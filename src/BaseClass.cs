/*
 * Gives derived classes property-change notifications that can be paused and replayed, and
 * requires them to supply their own comparison. While paused, each distinct property name is
 * recorded once; resuming replays the names in the order they were first caught. Handlers are
 * attached and detached with lock-free compare-exchange loops. Dispose works only once a derived
 * class opts in.
 */
namespace RenderImageExample {

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Linq.Expressions;

	public abstract class BaseClass : INotifyPropertyChanged, IComparable, IDisposable {
		private PropertyChangedEventHandler PropertyChangedEvent;
		protected int EQUAL_TO = 0;
		protected int GREATER_THAN = 1;
		protected int LESS_THAN = -1;
		private bool PausePropertyNotifications = false;
		protected List<string> CaughtPropertyNotifcations = new List<string>();

		protected bool DisposeDefined = false;

		#region [ Methods ]

		public abstract int CompareTo( object obj );

		/// <summary>
		/// Gets the name of a property from a lambda expression
		/// </summary>
		private static string GetPropertyName(Expression<Func<BaseClass, object>> Expression) {

			MemberExpression memberExpression;

			// A property of value type is boxed to object, so the lambda body arrives wrapped in a
			// conversion; unwrapping it reaches the member access.
			if (Expression.Body is UnaryExpression)
				memberExpression = ((UnaryExpression)Expression.Body).Operand as MemberExpression;
			else
				memberExpression = Expression.Body as MemberExpression;

			if (memberExpression == null)
				throw new InvalidOperationException("You must specify a property!");

			return memberExpression.Member.Name;
		}
		#endregion

		#region [ INotifyPropertyChanged Members ]

		public event PropertyChangedEventHandler PropertyChanged {
			add {

				PropertyChangedEventHandler OriginalEvent;
				PropertyChangedEventHandler OldEvent;

				do {

					OriginalEvent = PropertyChangedEvent;

					var Modified = (PropertyChangedEventHandler)Delegate.Combine( OriginalEvent, value );

					// The combined delegate is stored only if the field still holds the snapshot;
					// if another thread changed it, the loop retries with the fresh value.
					OldEvent = System.Threading.Interlocked.CompareExchange( ref PropertyChangedEvent, Modified, OriginalEvent );
				} while ( OldEvent != OriginalEvent );


			}
			remove {

				PropertyChangedEventHandler OriginalEvent;
				PropertyChangedEventHandler OldEvent;

				do {
					OriginalEvent = PropertyChangedEvent;

					var Modified = (PropertyChangedEventHandler)Delegate.Remove( OriginalEvent, value );

					OldEvent = System.Threading.Interlocked.CompareExchange( ref PropertyChangedEvent, Modified, OriginalEvent );
				} while ( OldEvent != OriginalEvent );
			}
		}

		public void PausePropertyChanges() {
			PausePropertyNotifications = true;
		}

		public void ResumePropertyChanges() {
			// The list is copied and cleared first, so a handler that pauses again during the
			// replay cannot alter the collection being looped over.
			var Caught = CaughtPropertyNotifcations.ToArray();
			CaughtPropertyNotifcations.Clear();
			PausePropertyNotifications = false;
			foreach ( var PropertyName in Caught )
				OnPropertyChanged( PropertyName );
		}

		protected virtual void OnPropertyChanged(string PropertyName) {
			
			// this ensures you don't send a phantom lambda property
			if ( TypeDescriptor.GetProperties( this )[ PropertyName ] == null )
				Debug.Fail( "Invalid property name: " + PropertyName );

			// raise the event or record a list of events
			if ( PropertyChangedEvent != null ) {
				if ( !PausePropertyNotifications ) {
					PropertyChangedEvent( this, new PropertyChangedEventArgs( PropertyName ) );
				} else {
					// Changing Width three times while paused yields one Width notification on
					// resume.
					if(!CaughtPropertyNotifcations.Contains(PropertyName))
						CaughtPropertyNotifcations.Add(PropertyName);
				}
			}
		}

		protected virtual void OnPropertyChanged(Expression<Func<BaseClass, object>> expression ) {
			OnPropertyChanged( GetPropertyName( expression ) );
		}

		#endregion

		public virtual void Dispose()
		{
			// A derived class must set DisposeDefined to true, or calling Dispose throws.
			if(!DisposeDefined)
				throw new NotImplementedException();
		}
	}
}
