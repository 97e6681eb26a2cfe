/*
 * Base for view models: change notification, a dirty flag and a busy state. Setters compare the
 * new value with the stored one, store it, set IsChanged and raise PropertyChanged. ChangeValue,
 * Change and SetValue wrap that pattern, using the caller's property name. The event keeps an
 * explicit backing delegate so Subscribers can list the current handlers. When package resource
 * profiling is on, each instance registers itself with the profiler as it is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using SolneNia.Data.IO.Package;
using SolneNia.Util;

namespace SolneNia.ViewModels
{
	[ExpandableObject]
	public class ViewModelBase : INotifyPropertyChanged
	{
		bool isChanged;
		bool isBusy;
		string busyText;

		public ViewModelBase()
		{
			if (DBPFPackage.ProfileResourceAllocations)
			{
				DBPFPackage.Profiler.Add( this );
			}
		}

		#region INotifyPropertyChanged Implementation

		event PropertyChangedEventHandler _PropertyChanged;
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				_PropertyChanged += value;
			}
			remove
			{
				_PropertyChanged -= value;
			}
		}

		/// <summary>
		/// Looked up once, then called by Subscribers through reflection on the backing delegate to
		/// read its handler list.
		/// </summary>
		public static MethodInfo GetInvocationList = typeof( PropertyChangedEventHandler ).GetMethod( "GetInvocationList" );

		[JsonIgnore]
		[Browsable( false )]
		public MulticastDelegate[] Subscribers
		{
			get
			{
				// With no handlers the result is an empty array, not null.
				if (_PropertyChanged == null)
					return new MulticastDelegate[0];
				List<MulticastDelegate> dels = new List<MulticastDelegate>();
				foreach (var del in ((System.Collections.IEnumerable)GetInvocationList.Invoke( _PropertyChanged, new Object[0] )).OfType<MulticastDelegate>())
				{
					dels.Add( del );
				}
				return dels.ToArray();
			}
		}

		/// <summary>
		/// Called without an argument from inside a property, this uses that property's name.
		/// </summary>
		public virtual void OnPropertyChanged( [CallerMemberName] String propertyName = null )
		{
			var handler = this._PropertyChanged;
			if (handler != null)
			{
				var e = new PropertyChangedEventArgs( propertyName );
				handler( this, e );
			}
		}

		/// <summary>
		/// Stores a new value in a backing field the way the hand-written setters do.
		/// </summary>
		protected void ChangeValue<T>( ref T field, T value, [CallerMemberName] String propertyName = null )
		{
			if (EqualityComparer<T>.Default.Equals( field, value ))
				return;
			field = value;
			// IsChanged raises its own notice first, so listeners see the dirty flag before the
			// property's notice.
			IsChanged = true;
			OnPropertyChanged( propertyName );
		}

		protected void Change<T>( ref T field, T value, [CallerMemberName] String propertyName = null ) => ChangeValue( ref field, value, propertyName );

		protected void SetValue<T>( ref T field, T value, [CallerMemberName] String propertyName = null ) => ChangeValue( ref field, value, propertyName );

		/// <summary>
		/// As ChangeValue, raising a notice for each of the given properties.
		/// </summary>
		protected void SetValue<T>( ref T field, T value, params String[] propertyNames )
		{
			if (EqualityComparer<T>.Default.Equals( field, value ))
				return;
			field = value;
			IsChanged = true;
			// Raises one notice per name in order: SetValue(ref f, v, "A", "B") raises A, then B.
			// An empty list raises no notice, but the value is still stored and marked changed.
			foreach (var name in propertyNames)
				OnPropertyChanged( name );
		}

		#endregion

		[Browsable( false )]
		[JsonIgnore, XmlIgnore]
		public Boolean IsChanged
		{
			get { return isChanged; }
			set
			{
				// Setting false clears the flag and notifies. This is how a dirty state is reset.
				if (isChanged==value)
					return;
				isChanged = value;
				OnPropertyChanged( "IsChanged" );
			}
		}

		[Browsable( false )]
		[JsonIgnore, XmlIgnore]
		public Boolean IsBusy
		{
			get { return isBusy; }
			set
			{
				if (isBusy==value)
					return;
				isBusy = value;
				IsChanged = true;
				OnPropertyChanged( "IsBusy" );
			}
		}

		[Browsable( false )]
		[JsonIgnore,XmlIgnore]
		public String BusyText
		{
			get { return busyText; }
			set
			{
				if (String.Equals( busyText, value, StringComparison.Ordinal ))
					return;
				busyText = value;
				IsChanged = true;
				OnPropertyChanged( "BusyText" );
			}
		}

		public override string ToString()
		{
			return String.Format( "[" + this.GetType().Name + "]" );
		}
	}
}
