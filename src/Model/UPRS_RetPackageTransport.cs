/*
 * Maps one row of the UPRS.RetPackageTransport table for LINQ to SQL as a flat set of column
 * properties with no associations. Every setter follows the same path: compare with the stored
 * field, and only on a difference raise PropertyChanging, write the field, then raise
 * PropertyChanged with the property's name. A DataContext uses that pair of events to snapshot the
 * row before the first edit and later decide what to update. Column types, lengths and nullability
 * come from the ColumnAttribute on each property; no setter checks them, so limits are met only
 * when the database receives the row.
 */
namespace ElbeRel.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.RetPackageTransport")]
	public class UPRS_RetPackageTransport : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared, empty-named arguments reused by every PropertyChanging raise, so no allocation
		/// is made per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private short _DocType;
		
		private int _DocNo;
		
		private System.DateTime _RegDate;
		
		private string _Driver;
		
		private string _DriverPhone;
		
		private string _LicPlate;
		
		private string _LicPlateTrailer;
		
		private System.Nullable<short> _PalletOwn;
		
		private System.Nullable<int> _PackOwn;
		
		private System.Nullable<int> _PackReturn;
		
		private System.Nullable<int> _RampNo;
		
		private string _Comments;
		
		private System.Nullable<System.DateTime> _TimeIn;
		
		private System.Nullable<System.DateTime> _TimeOut;
		
		private short _State;
		
		private System.Nullable<int> _DocCreateUID;
		
		private System.Nullable<int> _DocModUID;
		
		private System.DateTime _DocModTime;
		
		private string _GuestCard;
		
		private System.Nullable<int> _RouteSheetID;

		public UPRS_RetPackageTransport()
		{
		}

		/// <summary>
		/// Identity generated by the database and copied back into ID by AutoSync.OnInsert after
		/// insert; a new object reads 0 until submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// The equality test means setting a property to its current value sends no events
				// and marks nothing as changed.
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocType", DbType="SmallInt NOT NULL")]
		public short DocType
		{
			get
			{
				return this._DocType;
			}
			set
			{
				if ((this._DocType != value))
				{
					this.SendPropertyChanging();
					this._DocType = value;
					this.SendPropertyChanged("DocType");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocNo", DbType="Int NOT NULL")]
		public int DocNo
		{
			get
			{
				return this._DocNo;
			}
			set
			{
				if ((this._DocNo != value))
				{
					this.SendPropertyChanging();
					this._DocNo = value;
					this.SendPropertyChanged("DocNo");
				}
			}
		}

		/// <summary>
		/// DateTime's default value lies below the range a SQL DateTime column accepts, so RegDate
		/// must be set before a new row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegDate", DbType="DateTime NOT NULL")]
		public System.DateTime RegDate
		{
			get
			{
				return this._RegDate;
			}
			set
			{
				if ((this._RegDate != value))
				{
					this.SendPropertyChanging();
					this._RegDate = value;
					this.SendPropertyChanged("RegDate");
				}
			}
		}

		/// <summary>
		/// Strings are compared by content, so assigning an equal but separate string raises no
		/// events; values over 64 characters pass the setter and fail only at the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Driver", DbType="NVarChar(64) NOT NULL", CanBeNull=false)]
		public string Driver
		{
			get
			{
				return this._Driver;
			}
			set
			{
				if ((this._Driver != value))
				{
					this.SendPropertyChanging();
					this._Driver = value;
					this.SendPropertyChanged("Driver");
				}
			}
		}

		/// <summary>
		/// NChar(10) is fixed-width, so shorter values come back padded with trailing spaces and
		/// compare unequal to the unpadded text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DriverPhone", DbType="NChar(10) NOT NULL", CanBeNull=false)]
		public string DriverPhone
		{
			get
			{
				return this._DriverPhone;
			}
			set
			{
				if ((this._DriverPhone != value))
				{
					this.SendPropertyChanging();
					this._DriverPhone = value;
					this.SendPropertyChanged("DriverPhone");
				}
			}
		}

		/// <summary>
		/// Fixed-width like DriverPhone: a plate "AB123" is read back as "AB123" followed by three
		/// spaces, and assigning the unpadded "AB123" again counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LicPlate", DbType="Char(8) NOT NULL", CanBeNull=false)]
		public string LicPlate
		{
			get
			{
				return this._LicPlate;
			}
			set
			{
				if ((this._LicPlate != value))
				{
					this.SendPropertyChanging();
					this._LicPlate = value;
					this.SendPropertyChanged("LicPlate");
				}
			}
		}

		/// <summary>
		/// The only nullable fixed-width string here; null is stored as NULL and needs no padding.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LicPlateTrailer", DbType="Char(8)")]
		public string LicPlateTrailer
		{
			get
			{
				return this._LicPlateTrailer;
			}
			set
			{
				if ((this._LicPlateTrailer != value))
				{
					this.SendPropertyChanging();
					this._LicPlateTrailer = value;
					this.SendPropertyChanged("LicPlateTrailer");
				}
			}
		}

		/// <summary>
		/// Nullable comparison is lifted: null to null raises nothing, but null to 0 counts as a
		/// change and raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PalletOwn", DbType="SmallInt")]
		public System.Nullable<short> PalletOwn
		{
			get
			{
				return this._PalletOwn;
			}
			set
			{
				if ((this._PalletOwn != value))
				{
					this.SendPropertyChanging();
					this._PalletOwn = value;
					this.SendPropertyChanged("PalletOwn");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackOwn", DbType="Int")]
		public System.Nullable<int> PackOwn
		{
			get
			{
				return this._PackOwn;
			}
			set
			{
				if ((this._PackOwn != value))
				{
					this.SendPropertyChanging();
					this._PackOwn = value;
					this.SendPropertyChanged("PackOwn");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackReturn", DbType="Int")]
		public System.Nullable<int> PackReturn
		{
			get
			{
				return this._PackReturn;
			}
			set
			{
				if ((this._PackReturn != value))
				{
					this.SendPropertyChanging();
					this._PackReturn = value;
					this.SendPropertyChanged("PackReturn");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RampNo", DbType="Int")]
		public System.Nullable<int> RampNo
		{
			get
			{
				return this._RampNo;
			}
			set
			{
				if ((this._RampNo != value))
				{
					this.SendPropertyChanging();
					this._RampNo = value;
					this.SendPropertyChanged("RampNo");
				}
			}
		}

		/// <summary>
		/// Up to 2048 characters and nullable; the setter passes any length through.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comments", DbType="NVarChar(2048)")]
		public string Comments
		{
			get
			{
				return this._Comments;
			}
			set
			{
				if ((this._Comments != value))
				{
					this.SendPropertyChanging();
					this._Comments = value;
					this.SendPropertyChanged("Comments");
				}
			}
		}

		/// <summary>
		/// TimeIn and TimeOut are set independently; nothing here requires TimeOut to follow TimeIn
		/// or either to be present.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeIn", DbType="DateTime")]
		public System.Nullable<System.DateTime> TimeIn
		{
			get
			{
				return this._TimeIn;
			}
			set
			{
				if ((this._TimeIn != value))
				{
					this.SendPropertyChanging();
					this._TimeIn = value;
					this.SendPropertyChanged("TimeIn");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeOut", DbType="DateTime")]
		public System.Nullable<System.DateTime> TimeOut
		{
			get
			{
				return this._TimeOut;
			}
			set
			{
				if ((this._TimeOut != value))
				{
					this.SendPropertyChanging();
					this._TimeOut = value;
					this.SendPropertyChanged("TimeOut");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_State", DbType="SmallInt NOT NULL")]
		public short State
		{
			get
			{
				return this._State;
			}
			set
			{
				if ((this._State != value))
				{
					this.SendPropertyChanging();
					this._State = value;
					this.SendPropertyChanged("State");
				}
			}
		}

		/// <summary>
		/// DocCreateUID, DocModUID and DocModTime are plain columns; no setter in this class fills
		/// them when other properties change, so callers keep them current.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocCreateUID", DbType="Int")]
		public System.Nullable<int> DocCreateUID
		{
			get
			{
				return this._DocCreateUID;
			}
			set
			{
				if ((this._DocCreateUID != value))
				{
					this.SendPropertyChanging();
					this._DocCreateUID = value;
					this.SendPropertyChanged("DocCreateUID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocModUID", DbType="Int")]
		public System.Nullable<int> DocModUID
		{
			get
			{
				return this._DocModUID;
			}
			set
			{
				if ((this._DocModUID != value))
				{
					this.SendPropertyChanging();
					this._DocModUID = value;
					this.SendPropertyChanged("DocModUID");
				}
			}
		}

		/// <summary>
		/// Like RegDate, this NOT NULL DateTime must hold a value within the SQL DateTime range
		/// before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocModTime", DbType="DateTime NOT NULL")]
		public System.DateTime DocModTime
		{
			get
			{
				return this._DocModTime;
			}
			set
			{
				if ((this._DocModTime != value))
				{
					this.SendPropertyChanging();
					this._DocModTime = value;
					this.SendPropertyChanged("DocModTime");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GuestCard", DbType="NVarChar(64)")]
		public string GuestCard
		{
			get
			{
				return this._GuestCard;
			}
			set
			{
				if ((this._GuestCard != value))
				{
					this.SendPropertyChanging();
					this._GuestCard = value;
					this.SendPropertyChanged("GuestCard");
				}
			}
		}

		/// <summary>
		/// Holds a route sheet key as a bare number; this class declares no association to
		/// UPRS_RouteSheet, so nothing here loads or checks that row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RouteSheetID", DbType="Int")]
		public System.Nullable<int> RouteSheetID
		{
			get
			{
				return this._RouteSheetID;
			}
			set
			{
				if ((this._RouteSheetID != value))
				{
					this.SendPropertyChanging();
					this._RouteSheetID = value;
					this.SendPropertyChanged("RouteSheetID");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised with no property name, before the field is written.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the write, with a new arguments object carrying the changed property's
		/// name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
