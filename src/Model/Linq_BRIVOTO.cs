/*
 * Maps five database tables onto classes that LINQ to SQL can load, and can track and save for the
 * three with a primary key. Each column is a private field behind a property whose setter does
 * nothing when the value is unchanged. In the UPRS classes the setter raises PropertyChanging
 * before the write and PropertyChanged after it, so a listening DataContext can record the
 * original value before the first change. UPRS_Supply and UPRS_SupplyNElement form a one-to-many
 * pair: the parent's EntitySet and the child's EntityRef call into each other, so adding, removing
 * or reassigning a child keeps both sides and the SupplyID key in step. UPRS_SupplyNotice has no
 * association, and the two POS classes carry no key and raise no notifications, so LINQ to SQL
 * treats them as read-only.
 */
namespace ElbeRel.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Row of UPRS.Supply; its ID is the key that each UPRS_SupplyNElement row points to through
	/// SupplyID.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.Supply")]
	public class UPRS_Supply : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared argument object serves every PropertyChanging event of this class. It names
		/// no property, so listeners learn only that some column of this instance is about to
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _DocNo;
		
		private short _DocType;
		
		private System.DateTime _RegDate;
		
		private string _Driver;
		
		private string _LicPlate;
		
		private string _LicPlateTrailer;
		
		private System.Nullable<bool> _LowCar;

		private string _DriverPhone;
		
		private int _PalletDelivered;
		
		private int _PalletOwn;
		
		private int _PackOwn;
		
		private string _GuestCard;
		
		private short _State;
		
		private bool _Activity;
		
		private System.Nullable<System.DateTime> _TimeIn;
		
		private System.Nullable<System.DateTime> _TimeOut;
		
		private string _Comments;
		
		private System.Nullable<int> _DocCreateUID;
		
		private System.Nullable<int> _DocModUID;
		
		private System.DateTime _DocModTime;
		
		private System.Nullable<int> _RampNo;
		
		private System.Nullable<int> _RouteSheetID;
		
		/// <summary>
		/// Child rows of this supply. The set is created once in the constructor and never
		/// replaced, because the property setter copies into it with Assign.
		/// </summary>
		private EntitySet<UPRS_SupplyNElement> _UPRS_SupplyNElement;
		
    public UPRS_Supply()
		{
			// The two callbacks run whenever an element is added to or removed from this set. They
			// set the element's back-reference, so the child side and its SupplyID follow the
			// collection.
			this._UPRS_SupplyNElement = new EntitySet<UPRS_SupplyNElement>(new Action<UPRS_SupplyNElement>(this.attach_UPRS_SupplyNElement), new Action<UPRS_SupplyNElement>(this.detach_UPRS_SupplyNElement));
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the IDENTITY column produces the value, and
		/// it is read back into this property after the row is inserted. Until then the field holds
		/// its default of 0.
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
				// Equal values return early, so assigning the current value raises no events and
				// nothing is recorded as changed; every setter in the UPRS classes repeats this
				// guard and event order.
				if ((this._ID != value))
				{
					// Changing is raised before the write, so a listener can still read the old
					// value at that moment.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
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
		
		/// <summary>
		/// NOT NULL DateTime: a DateTime left at its default value is below the smallest value the
		/// SQL DateTime type accepts, so an insert fails unless RegDate is set.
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
		/// The setter accepts null and strings of any length; the NOT NULL and 64-character limits
		/// of the column are not checked here.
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
		/// Char(8) is fixed length, so SQL Server pads a shorter plate with trailing spaces. A
		/// 6-character plate reads back with two spaces added, and the setter's string comparison
		/// treats that as a different value; LicPlateTrailer and the NChar(10) DriverPhone behave
		/// the same way.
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
		/// The lifted != on a nullable bool treats null and false as different, so switching
		/// between them raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LowCar", DbType="Bit")]
		public System.Nullable<bool> LowCar
		{
			get
			{
				return this._LowCar;
			}
			set
			{
				if ((this._LowCar != value))
				{
					this.SendPropertyChanging();
					this._LowCar = value;
					this.SendPropertyChanged("LowCar");
				}
			}
		}		

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DriverPhone", DbType="NChar(10)")]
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
		/// No range check happens here: any int, including a negative one, is stored as given;
		/// PalletOwn and PackOwn are handled the same way.
		/// </summary>
		[global::System.Data.
			Linq.Mapping.
			ColumnAttribute(Storage="_PalletDelivered", DbType="Int NOT NULL")]
		public int PalletDelivered
		{
			get
			{
				return this._PalletDelivered;
			}
			set
			{
				if ((this._PalletDelivered != value))
				{
					this.SendPropertyChanging();
					this._PalletDelivered = value;
					this.SendPropertyChanged("PalletDelivered");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PalletOwn", DbType="Int NOT NULL")]
		public int PalletOwn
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackOwn", DbType="Int NOT NULL")]
		public int PackOwn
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GuestCard", DbType="NVarChar(64) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Activity", DbType="Bit NOT NULL")]
		public bool Activity
		{
			get
			{
				return this._Activity;
			}
			set
			{
				if ((this._Activity != value))
				{
					this.SendPropertyChanging();
					this._Activity = value;
					this.SendPropertyChanged("Activity");
				}
			}
		}
		
		/// <summary>
		/// TimeIn and TimeOut are nullable, so null is written as SQL NULL, and no order between
		/// the two times is enforced here.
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
		/// Like RegDate, this column is NOT NULL and must be set to a value the SQL DateTime type
		/// accepts before the row is inserted.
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
		
		/// <summary>
		/// One-to-many link from this supply's ID to each element's SupplyID. The attribute on
		/// UPRS_SupplyNElement.UPRS_Supply carries the same Name, so LINQ to SQL treats both as one
		/// relationship.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UPRS_Supply_UPRS_SupplyNElement", Storage="_UPRS_SupplyNElement", ThisKey="ID", OtherKey="SupplyID")]
		public EntitySet<UPRS_SupplyNElement> UPRS_SupplyNElement
		{
			get
			{
				return this._UPRS_SupplyNElement;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of swapping the set
				// object, so dropped elements pass through the detach callback and new ones
				// through the attach callback.
				this._UPRS_SupplyNElement.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can intercept every change notification. The null check skips
		/// raising the event while nothing is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new argument on each call carrying the property name, for example "DocNo",
		/// unlike the shared nameless argument used for the changing event.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Called by the EntitySet when an element is added. It announces a change on this supply,
		/// then sets the element's UPRS_Supply, which stores this supply in the element's EntityRef
		/// and copies this ID into its SupplyID.
		/// </summary>
		private void attach_UPRS_SupplyNElement(UPRS_SupplyNElement entity)
		{
			this.SendPropertyChanging();
			entity.UPRS_Supply = this;
		}
		
		/// <summary>
		/// Called when an element leaves the set. Setting its UPRS_Supply to null zeroes its
		/// SupplyID, and because that association has DeleteOnNull, LINQ to SQL deletes the
		/// orphaned element when changes are submitted.
		/// </summary>
		private void detach_UPRS_SupplyNElement(UPRS_SupplyNElement entity)
		{
			this.SendPropertyChanging();
			entity.UPRS_Supply = null;
		}
	}
	
	/// <summary>
	/// Child row of a supply; SupplyID is NOT NULL, so each element belongs to one UPRS_Supply.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.SupplyNElement")]
	public class UPRS_SupplyNElement : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		/// <summary>
		/// Foreign key to UPRS_Supply.ID; the UPRS_Supply property writes this field directly to
		/// keep it in step.
		/// </summary>
		private int _SupplyID;
		
		private long _SupOrderNo;
		
		private string _SupSName;
		
		private System.Nullable<bool> _HaveNotice;
		
		private EntityRef<UPRS_Supply> _UPRS_Supply;

    public UPRS_SupplyNElement()
		{
			// A default EntityRef has no loaded or assigned value, which is what lets SupplyID be
			// set directly on a fresh element.
			this._UPRS_Supply = default(EntityRef<UPRS_Supply>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplyID", DbType="Int NOT NULL")]
		public int SupplyID
		{
			get
			{
				return this._SupplyID;
			}
			set
			{
				if ((this._SupplyID != value))
				{
					// Once the parent reference has been loaded or assigned, the key may change
					// only through the UPRS_Supply property, so that key and referenced entity
					// cannot disagree; a direct change throws instead.
					if (this._UPRS_Supply.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SupplyID = value;
					this.SendPropertyChanged("SupplyID");
				}
			}
		}
		
		/// <summary>
		/// Same type as UPRS_SupplyNotice.OrderNo, but no association between the two is declared
		/// in this mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupOrderNo", DbType="BigInt NOT NULL")]
		public long SupOrderNo
		{
			get
			{
				return this._SupOrderNo;
			}
			set
			{
				if ((this._SupOrderNo != value))
				{
					this.SendPropertyChanging();
					this._SupOrderNo = value;
					this.SendPropertyChanged("SupOrderNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupSName", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
		public string SupSName
		{
			get
			{
				return this._SupSName;
			}
			set
			{
				if ((this._SupSName != value))
				{
					this.SendPropertyChanging();
					this._SupSName = value;
					this.SendPropertyChanged("SupSName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HaveNotice", DbType="Bit")]
		public System.Nullable<bool> HaveNotice
		{
			get
			{
				return this._HaveNotice;
			}
			set
			{
				if ((this._HaveNotice != value))
				{
					this.SendPropertyChanging();
					this._HaveNotice = value;
					this.SendPropertyChanged("HaveNotice");
				}
			}
		}
		
		/// <summary>
		/// Foreign-key side of the association declared on UPRS_Supply. DeleteOnNull=true means an
		/// element whose parent becomes null, directly or by removal from the parent's set, is
		/// deleted at SubmitChanges rather than saved with SupplyID 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UPRS_Supply_UPRS_SupplyNElement", Storage="_UPRS_Supply", ThisKey="SupplyID", OtherKey="ID", IsForeignKey=true, DeleteOnNull=true)]
		public UPRS_Supply UPRS_Supply
		{
			get
			{
				return this._UPRS_Supply.Entity;
			}
			set
			{
				UPRS_Supply previousValue = this._UPRS_Supply.Entity;
				// The body also runs when the reference was never loaded or assigned, so even a
				// first assignment of null marks it as assigned.
				if (((previousValue != value) 
							|| (this._UPRS_Supply.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove for a reason: Remove calls the
						// old parent's detach callback, which sets this property to null again.
						// With the entity already null and the reference assigned, that nested
						// call fails the guard and returns instead of recursing.
						this._UPRS_Supply.Entity = null;
						previousValue.UPRS_SupplyNElement.Remove(this);
					}
					this._UPRS_Supply.Entity = value;
					if ((value != null))
					{
						// Add likewise calls the new parent's attach callback, which sets this
						// property to the same value; the guard sees no change and returns.
						value.UPRS_SupplyNElement.Add(this);
						// Writes the field, not the SupplyID property, so the exception check
						// there is bypassed and no separate SupplyID event is raised. For a supply
						// not yet inserted, this copies an ID of 0.
						this._SupplyID = value.ID;
					}
					else
					{
						// A detached element gets SupplyID 0, the int default.
						this._SupplyID = default(int);
					}
					// Only the association name is announced; no event names SupplyID, although it
					// changed too.
					this.SendPropertyChanged("UPRS_Supply");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Row of UPRS.SupplyNotice, with no association to the other UPRS classes.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.SupplyNotice")]
	public class UPRS_SupplyNotice : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _OrderNo;
		
		private System.DateTime _ArrivalTimeFrom;
		
		private System.DateTime _ArrivalTimeTo;
		
		private string _Supplier;
		
		private System.DateTime _ImpDate;

    public UPRS_SupplyNotice()
		{
		}
		
		/// <summary>
		/// Primary key without IsDbGenerated, so the caller must supply a unique OrderNo before
		/// insert. LINQ to SQL does not allow changing the identity member of an entity it already
		/// tracks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderNo", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long OrderNo
		{
			get
			{
				return this._OrderNo;
			}
			set
			{
				if ((this._OrderNo != value))
				{
					this.SendPropertyChanging();
					this._OrderNo = value;
					this.SendPropertyChanged("OrderNo");
				}
			}
		}
		
		/// <summary>
		/// Nothing here checks that ArrivalTimeFrom precedes ArrivalTimeTo. Both are NOT NULL, so
		/// each must hold a value the SQL DateTime type accepts before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ArrivalTimeFrom", DbType="DateTime NOT NULL")]
		public System.DateTime ArrivalTimeFrom
		{
			get
			{
				return this._ArrivalTimeFrom;
			}
			set
			{
				if ((this._ArrivalTimeFrom != value))
				{
					this.SendPropertyChanging();
					this._ArrivalTimeFrom = value;
					this.SendPropertyChanged("ArrivalTimeFrom");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ArrivalTimeTo", DbType="DateTime NOT NULL")]
		public System.DateTime ArrivalTimeTo
		{
			get
			{
				return this._ArrivalTimeTo;
			}
			set
			{
				if ((this._ArrivalTimeTo != value))
				{
					this.SendPropertyChanging();
					this._ArrivalTimeTo = value;
					this.SendPropertyChanged("ArrivalTimeTo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Supplier", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
		public string Supplier
		{
			get
			{
				return this._Supplier;
			}
			set
			{
				if ((this._Supplier != value))
				{
					this.SendPropertyChanging();
					this._Supplier = value;
					this.SendPropertyChanged("Supplier");
				}
			}
		}
		
		/// <summary>
		/// ImpDate is also NOT NULL and has the same insert requirement as the arrival times.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImpDate", DbType="DateTime NOT NULL")]
		public System.DateTime ImpDate
		{
			get
			{
				return this._ImpDate;
			}
			set
			{
				if ((this._ImpDate != value))
				{
					this.SendPropertyChanging();
					this._ImpDate = value;
					this.SendPropertyChanged("ImpDate");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Maps POS.TranAlerts with no primary key and no change notifications. LINQ to SQL treats a
	/// table without a key as read-only, so instances come from queries and are not inserted,
	/// updated or deleted through a DataContext.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="POS.TranAlerts")]
	public class POS_TranAlerts
	{
		
		private int _TranID;
		
		private short _DevID;
		
		private string _Description;
		
		private string _AType;
		
    public POS_TranAlerts()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TranID", DbType="Int NOT NULL")]
		public int TranID
		{
			get
			{
				return this._TranID;
			}
			set
			{
				// The equality check remains, though no event is raised; the setter only stores
				// the value.
				if ((this._TranID != value))
				{
					this._TranID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DevID", DbType="SmallInt NOT NULL")]
		public short DevID
		{
			get
			{
				return this._DevID;
			}
			set
			{
				if ((this._DevID != value))
				{
					this._DevID = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable column of up to 264 characters; the length is not checked here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(264)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this._Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AType", DbType="NVarChar(128)")]
		public string AType
		{
			get
			{
				return this._AType;
			}
			set
			{
				if ((this._AType != value))
				{
					this._AType = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Another keyless, read-only mapping. Without a key, LINQ to SQL keeps no identity cache for
	/// these objects, so each query returns fresh instances even for the same row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="POS.TranItem")]
	public class POS_TranItem
	{
		
		private int _TranID;
		
		private short _DevID;
		
		private System.DateTime _ITime;
		
		private string _Article;
		
		private decimal _Quantity;
		
		private decimal _Price;
		
		private System.Nullable<decimal> _Discount;
		
    public POS_TranItem()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TranID", DbType="Int NOT NULL")]
		public int TranID
		{
			get
			{
				return this._TranID;
			}
			set
			{
				if ((this._TranID != value))
				{
					this._TranID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DevID", DbType="SmallInt NOT NULL")]
		public short DevID
		{
			get
			{
				return this._DevID;
			}
			set
			{
				if ((this._DevID != value))
				{
					this._DevID = value;
				}
			}
		}
		
		/// <summary>
		/// ITime is NOT NULL, so every row read back carries a time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITime", DbType="DateTime NOT NULL")]
		public System.DateTime ITime
		{
			get
			{
				return this._ITime;
			}
			set
			{
				if ((this._ITime != value))
				{
					this._ITime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Article", DbType="NVarChar(40) NOT NULL", CanBeNull=false)]
		public string Article
		{
			get
			{
				return this._Article;
			}
			set
			{
				if ((this._Article != value))
				{
					this._Article = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(15,2) holds up to 13 digits before the point and 2 after, so values read back
		/// carry at most two decimal places, for example 2.50 or 1234.99; Price uses the same type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Decimal(15,2) NOT NULL")]
		public decimal Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
					this._Quantity = value;
				}
			}
		}
		
		[global::System.Data.
			Linq.Mapping.
			ColumnAttribute(Storage="_Price", DbType="Decimal(15,2) NOT NULL")]
		public decimal Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				if ((this._Price != value))
				{
					this._Price = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable, so null means the row has no discount, which is distinct from 0.00; nothing in
		/// this class combines Discount with Price or Quantity.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discount", DbType="Decimal(15,2)")]
		public System.Nullable<decimal> Discount
		{
			get
			{
				return this._Discount;
			}
			set
			{
				if ((this._Discount != value))
				{
					this._Discount = value;
				}
			}
		}
	}
}
