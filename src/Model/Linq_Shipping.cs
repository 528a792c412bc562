/*
 * Maps four database tables to LINQ to SQL entity classes: a shipping record, its market-number
 * and seal-number child rows, and a separate shipping notice with no association to the others.
 * Every column setter follows the same sequence: it does nothing for an equal value, otherwise
 * calls the partial Changing hook, raises PropertyChanging, stores the field, raises
 * PropertyChanged and calls the Changed hook. The shipping record owns two EntitySets whose attach
 * and detach callbacks set each child's back reference. Each child's UPRS_Shipping setter keeps
 * that reference, the parent's set and ShipID in step. Disabling warning 1591 silences missing XML
 * documentation warnings for the public members below.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ElbeRel.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.Shipping")]
	public partial class UPRS_Shipping : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// PropertyChanging is always raised with an empty property name, so one shared instance
		/// serves every property of every instance, and handlers cannot tell from the arguments
		/// which column is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key. The Storage attribute makes LINQ to SQL read and write this field
		/// directly, so values loaded or synced from the database bypass the setter and its hooks.
		/// </summary>
		private int _ID;
		
		private short _DocType;
		
		private int _DocNo;
		
		/// <summary>
		/// Held as long to match the BigInt column.
		/// </summary>
		private long _ShipNo;
		
		private System.DateTime _RegDate;
		
		private string _Driver;
		
		private string _DriverPhone;
		
		private string _LicPlate;
		
		private string _LicPlateTrailer;
		
		private string _Shipper;
		
		/// <summary>
		/// Free text column. Its UpdateCheck.Never setting (see the attribute below) keeps it out
		/// of the optimistic concurrency comparison.
		/// </summary>
		private string _SealNo;
		
		private int _PalletIn;
		
		private int _PackOwn;
		
		private int _PalletOwn;
		
		private string _GuestCard;
		
		private string _TargetMarketNo;
		
		private string _Comments;
		
		private short _State;
		
		private bool _Activity;
		
		private System.Nullable<System.DateTime> _TimeIn;
		
		private System.Nullable<System.DateTime> _TimeOut;
		
		private System.Nullable<bool> _HaveNotice;
		
		private System.Nullable<int> _DocCreateUID;
		
		private System.Nullable<int> _DocModUID;
		
		private System.DateTime _DocModTime;
		
		private System.Nullable<int> _RouteSheetID;
		
		/// <summary>
		/// Child rows whose ShipID equals this ID. The constructor creates the set and the property
		/// setter only refills it, so the instance is never replaced.
		/// </summary>
		private EntitySet<UPRS_ShippingMarketNo> _UPRS_ShippingMarketNo;
		
		private EntitySet<UPRS_ShippingSealNo> _UPRS_ShippingSealNo;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// A partial method with no implementing declaration has its calls removed, so these hooks cost
    /// nothing unless another part of this partial class defines them.
    /// </summary>
    partial void OnCreated();
    /// <summary>
    /// Each Changing hook receives the new value while the field still holds the old one. The
    /// matching Changed hook runs after the field is stored and PropertyChanged has been raised.
    /// </summary>
    partial void IDChanging(int value);
    partial void IDChanged();
    partial void DocTypeChanging(short value);
    partial void DocTypeChanged();
    partial void DocNoChanging(int value);
    partial void DocNoChanged();
    partial void ShipNoChanging(long value);
    partial void ShipNoChanged();
    partial void RegDateChanging(System.DateTime value);
    partial void RegDateChanged();
    partial void DriverChanging(string value);
    partial void DriverChanged();
    partial void DriverPhoneChanging(string value);
    partial void DriverPhoneChanged();
    partial void LicPlateChanging(string value);
    partial void LicPlateChanged();
    partial void LicPlateTrailerChanging(string value);
    partial void LicPlateTrailerChanged();
    partial void ShipperChanging(string value);
    partial void ShipperChanged();
    partial void SealNoChanging(string value);
    partial void SealNoChanged();
    partial void PalletInChanging(int value);
    partial void PalletInChanged();
    partial void PackOwnChanging(int value);
    partial void PackOwnChanged();
    partial void PalletOwnChanging(int value);
    partial void PalletOwnChanged();
    partial void GuestCardChanging(string value);
    partial void GuestCardChanged();
    partial void TargetMarketNoChanging(string value);
    partial void TargetMarketNoChanged();
    partial void CommentsChanging(string value);
    partial void CommentsChanged();
    partial void StateChanging(short value);
    partial void StateChanged();
    partial void ActivityChanging(bool value);
    partial void ActivityChanged();
    partial void TimeInChanging(System.Nullable<System.DateTime> value);
    partial void TimeInChanged();
    partial void TimeOutChanging(System.Nullable<System.DateTime> value);
    partial void TimeOutChanged();
    partial void HaveNoticeChanging(System.Nullable<bool> value);
    partial void HaveNoticeChanged();
    partial void DocCreateUIDChanging(System.Nullable<int> value);
    partial void DocCreateUIDChanged();
    partial void DocModUIDChanging(System.Nullable<int> value);
    partial void DocModUIDChanged();
    partial void DocModTimeChanging(System.DateTime value);
    partial void DocModTimeChanged();
    partial void RouteSheetIDChanging(System.Nullable<int> value);
    partial void RouteSheetIDChanged();
    #endregion

		/// <summary>
		/// Both EntitySets get their attach and detach callbacks before OnCreated runs, so an
		/// OnCreated implementation can already add children.
		/// </summary>
		public UPRS_Shipping()
		{
			// Adding an item to this set calls attach_UPRS_ShippingMarketNo, and removing one
			// calls detach_UPRS_ShippingMarketNo, which is how the child's back reference follows
			// the collection.
			this._UPRS_ShippingMarketNo = new EntitySet<UPRS_ShippingMarketNo>(new Action<UPRS_ShippingMarketNo>(this.attach_UPRS_ShippingMarketNo), new Action<UPRS_ShippingMarketNo>(this.detach_UPRS_ShippingMarketNo));
			this._UPRS_ShippingSealNo = new EntitySet<UPRS_ShippingSealNo>(new Action<UPRS_ShippingSealNo>(this.attach_UPRS_ShippingSealNo), new Action<UPRS_ShippingSealNo>(this.detach_UPRS_ShippingSealNo));
			OnCreated();
		}
		
		/// <summary>
		/// With IsDbGenerated and AutoSync.OnInsert the database assigns the value and it is read
		/// back into _ID after insert, so any value set here before inserting is not what ends up
		/// stored.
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
				// Assigning the current value raises no events and calls no hooks. String columns
				// compare by content, so assigning an equal but distinct string is also a no-op.
				if ((this._ID != value))
				{
					this.IDChanging(value);
					// PropertyChanging must fire before the field is written so a listener still
					// sees the old value; swapping these two lines would hand it the new one.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.IDChanged();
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
					this.DocTypeChanging(value);
					this.SendPropertyChanging();
					this._DocType = value;
					this.SendPropertyChanged("DocType");
					this.DocTypeChanged();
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
					this.DocNoChanging(value);
					this.SendPropertyChanging();
					this._DocNo = value;
					this.SendPropertyChanged("DocNo");
					this.DocNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShipNo", DbType="BigInt NOT NULL")]
		public long ShipNo
		{
			get
			{
				return this._ShipNo;
			}
			set
			{
				if ((this._ShipNo != value))
				{
					this.ShipNoChanging(value);
					this.SendPropertyChanging();
					this._ShipNo = value;
					this.SendPropertyChanged("ShipNo");
					this.ShipNoChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL, but an unset DateTime is 0001-01-01, which lies below the SQL
		/// Server DateTime minimum of 1753-01-01, so a record inserted without setting this fails.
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
					this.RegDateChanging(value);
					this.SendPropertyChanging();
					this._RegDate = value;
					this.SendPropertyChanged("RegDate");
					this.RegDateChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter accepts null or text longer than 64 characters; nothing here enforces the
		/// column's NOT NULL or length limits.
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
					this.DriverChanging(value);
					this.SendPropertyChanging();
					this._Driver = value;
					this.SendPropertyChanged("Driver");
					this.DriverChanged();
				}
			}
		}
		
		/// <summary>
		/// NChar(10) is fixed width, so SQL Server returns shorter numbers padded with spaces to 10
		/// characters. Setting "12345" on a row loaded as "12345     " therefore counts as a
		/// change.
		/// </summary>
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
					this.DriverPhoneChanging(value);
					this.SendPropertyChanging();
					this._DriverPhone = value;
					this.SendPropertyChanged("DriverPhone");
					this.DriverPhoneChanged();
				}
			}
		}
		
		/// <summary>
		/// Char(8) is fixed width and non-Unicode, so stored plates come back padded to 8
		/// characters.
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
					this.LicPlateChanging(value);
					this.SendPropertyChanging();
					this._LicPlate = value;
					this.SendPropertyChanged("LicPlate");
					this.LicPlateChanged();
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
					this.LicPlateTrailerChanging(value);
					this.SendPropertyChanging();
					this._LicPlateTrailer = value;
					this.SendPropertyChanged("LicPlateTrailer");
					this.LicPlateTrailerChanged();
				}
			}
		}
		
		/// <summary>
		/// This column allows 264 characters, while the Shipper column of UPRS_ShippingNotice
		/// allows 128.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Shipper", DbType="NVarChar(264) NOT NULL", CanBeNull=false)]
		public string Shipper
		{
			get
			{
				return this._Shipper;
			}
			set
			{
				if ((this._Shipper != value))
				{
					this.ShipperChanging(value);
					this.SendPropertyChanging();
					this._Shipper = value;
					this.SendPropertyChanged("Shipper");
					this.ShipperChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this column out of the WHERE clause that LINQ to SQL builds for
		/// optimistic concurrency on update and delete. A concurrent edit to it alone therefore
		/// does not raise a ChangeConflictException.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SealNo", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string SealNo
		{
			get
			{
				return this._SealNo;
			}
			set
			{
				if ((this._SealNo != value))
				{
					this.SealNoChanging(value);
					this.SendPropertyChanging();
					this._SealNo = value;
					this.SendPropertyChanged("SealNo");
					this.SealNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PalletIn", DbType="Int NOT NULL")]
		public int PalletIn
		{
			get
			{
				return this._PalletIn;
			}
			set
			{
				if ((this._PalletIn != value))
				{
					this.PalletInChanging(value);
					this.SendPropertyChanging();
					this._PalletIn = value;
					this.SendPropertyChanged("PalletIn");
					this.PalletInChanged();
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
					this.PackOwnChanging(value);
					this.SendPropertyChanging();
					this._PackOwn = value;
					this.SendPropertyChanged("PackOwn");
					this.PackOwnChanged();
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
					this.PalletOwnChanging(value);
					this.SendPropertyChanging();
					this._PalletOwn = value;
					this.SendPropertyChanged("PalletOwn");
					this.PalletOwnChanged();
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
					this.GuestCardChanging(value);
					this.SendPropertyChanging();
					this._GuestCard = value;
					this.SendPropertyChanged("GuestCard");
					this.GuestCardChanged();
				}
			}
		}
		
		/// <summary>
		/// Like SealNo, this NVarChar(MAX) column is excluded from the concurrency check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TargetMarketNo", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string TargetMarketNo
		{
			get
			{
				return this._TargetMarketNo;
			}
			set
			{
				if ((this._TargetMarketNo != value))
				{
					this.TargetMarketNoChanging(value);
					this.SendPropertyChanging();
					this._TargetMarketNo = value;
					this.SendPropertyChanged("TargetMarketNo");
					this.TargetMarketNoChanged();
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
					this.CommentsChanging(value);
					this.SendPropertyChanging();
					this._Comments = value;
					this.SendPropertyChanged("Comments");
					this.CommentsChanged();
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
					this.StateChanging(value);
					this.SendPropertyChanging();
					this._State = value;
					this.SendPropertyChanged("State");
					this.StateChanged();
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
					this.ActivityChanging(value);
					this.SendPropertyChanging();
					this._Activity = value;
					this.SendPropertyChanged("Activity");
					this.ActivityChanged();
				}
			}
		}
		
		/// <summary>
		/// The lifted != on Nullable treats two nulls as equal and null versus any time as unequal.
		/// Clearing an already empty TimeIn is a no-op, while setting a time on an empty one raises
		/// events.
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
					this.TimeInChanging(value);
					this.SendPropertyChanging();
					this._TimeIn = value;
					this.SendPropertyChanged("TimeIn");
					this.TimeInChanged();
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
					this.TimeOutChanging(value);
					this.SendPropertyChanging();
					this._TimeOut = value;
					this.SendPropertyChanged("TimeOut");
					this.TimeOutChanged();
				}
			}
		}
		
		/// <summary>
		/// Three states: true, false and null for a NULL column value, and the setter distinguishes
		/// all three.
		/// </summary>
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
					this.HaveNoticeChanging(value);
					this.SendPropertyChanging();
					this._HaveNotice = value;
					this.SendPropertyChanged("HaveNotice");
					this.HaveNoticeChanged();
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
					this.DocCreateUIDChanging(value);
					this.SendPropertyChanging();
					this._DocCreateUID = value;
					this.SendPropertyChanged("DocCreateUID");
					this.DocCreateUIDChanged();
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
					this.DocModUIDChanging(value);
					this.SendPropertyChanging();
					this._DocModUID = value;
					this.SendPropertyChanged("DocModUID");
					this.DocModUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Same NOT NULL DateTime rule as RegDate: an unset value is below the DateTime range and
		/// fails on insert.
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
					this.DocModTimeChanging(value);
					this.SendPropertyChanging();
					this._DocModTime = value;
					this.SendPropertyChanged("DocModTime");
					this.DocModTimeChanged();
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
					this.RouteSheetIDChanging(value);
					this.SendPropertyChanging();
					this._RouteSheetID = value;
					this.SendPropertyChanged("RouteSheetID");
					this.RouteSheetIDChanged();
				}
			}
		}
		
		/// <summary>
		/// ThisKey ID and OtherKey ShipID: the set holds UPRS_ShippingMarketNo rows whose ShipID
		/// matches this record's ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UPRS_Shipping_UPRS_ShippingMarketNo", Storage="_UPRS_ShippingMarketNo", ThisKey="ID", OtherKey="ShipID")]
		public EntitySet<UPRS_ShippingMarketNo> UPRS_ShippingMarketNo
		{
			get
			{
				return this._UPRS_ShippingMarketNo;
			}
			set
			{
				// Assign refills the existing EntitySet instead of swapping the field, so the
				// attach and detach callbacks wired in the constructor stay in effect.
				this._UPRS_ShippingMarketNo.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UPRS_Shipping_UPRS_ShippingSealNo", Storage="_UPRS_ShippingSealNo", ThisKey="ID", OtherKey="ShipID")]
		public EntitySet<UPRS_ShippingSealNo> UPRS_ShippingSealNo
		{
			get
			{
				return this._UPRS_ShippingSealNo;
			}
			set
			{
				this._UPRS_ShippingSealNo.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a derived class can change how notification is sent. The null check covers
		/// instances with no subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike PropertyChanging, this names the property, so a new argument object is built on
		/// each call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raises PropertyChanging on the parent, then sets the child's back reference. The child's
		/// setter then copies this ID into the child's ShipID.
		/// </summary>
		private void attach_UPRS_ShippingMarketNo(UPRS_ShippingMarketNo entity)
		{
			this.SendPropertyChanging();
			entity.UPRS_Shipping = this;
		}
		
		/// <summary>
		/// Clearing the back reference runs the child's setter, which sets its ShipID to 0. Because
		/// the child's association has DeleteOnNull, a child removed from this set is deleted on
		/// SubmitChanges rather than left orphaned.
		/// </summary>
		private void detach_UPRS_ShippingMarketNo(UPRS_ShippingMarketNo entity)
		{
			this.SendPropertyChanging();
			entity.UPRS_Shipping = null;
		}
		
		/// <summary>
		/// Same wiring as attach_UPRS_ShippingMarketNo, for the seal-number set.
		/// </summary>
		private void attach_UPRS_ShippingSealNo(UPRS_ShippingSealNo entity)
		{
			this.SendPropertyChanging();
			entity.UPRS_Shipping = this;
		}
		
		/// <summary>
		/// As with market numbers, removing a seal row from the set leads to its deletion on submit
		/// through DeleteOnNull.
		/// </summary>
		private void detach_UPRS_ShippingSealNo(UPRS_ShippingSealNo entity)
		{
			this.SendPropertyChanging();
			entity.UPRS_Shipping = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.ShippingMarketNo")]
	public partial class UPRS_ShippingMarketNo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Same shared empty-name argument as in UPRS_Shipping, for the same reason.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		/// <summary>
		/// Foreign key to UPRS_Shipping.ID. Once the UPRS_Shipping reference is loaded or assigned,
		/// it is kept in step through that reference.
		/// </summary>
		private int _ShipID;
		
		private string _ShipMarketNo;
		
		/// <summary>
		/// Deferred reference to the parent shipping row. Reading UPRS_Shipping loads it, and from
		/// then on it counts as having a value.
		/// </summary>
		private EntityRef<UPRS_Shipping> _UPRS_Shipping;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void IDChanging(int value);
    partial void IDChanged();
    partial void ShipIDChanging(int value);
    partial void ShipIDChanged();
    partial void ShipMarketNoChanging(string value);
    partial void ShipMarketNoChanged();
    #endregion
		
		public UPRS_ShippingMarketNo()
		{
			// A default EntityRef holds nothing and reports HasLoadedOrAssignedValue as false,
			// which lets ShipID be set directly until the reference is loaded or assigned.
			this._UPRS_Shipping = default(EntityRef<UPRS_Shipping>);
			OnCreated();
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
					this.IDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShipID", DbType="Int NOT NULL")]
		public int ShipID
		{
			get
			{
				return this._ShipID;
			}
			set
			{
				if ((this._ShipID != value))
				{
					// After the parent reference has been read or assigned, ShipID can only change
					// through the UPRS_Shipping property. For example, reading child.UPRS_Shipping
					// and then setting child.ShipID to another value throws
					// ForeignKeyReferenceAlreadyHasValueException, because the two would otherwise
					// disagree.
					if (this._UPRS_Shipping.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.ShipIDChanging(value);
					this.SendPropertyChanging();
					this._ShipID = value;
					this.SendPropertyChanged("ShipID");
					this.ShipIDChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(16); the setter enforces neither the length nor the NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShipMarketNo", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
		public string ShipMarketNo
		{
			get
			{
				return this._ShipMarketNo;
			}
			set
			{
				if ((this._ShipMarketNo != value))
				{
					this.ShipMarketNoChanging(value);
					this.SendPropertyChanging();
					this._ShipMarketNo = value;
					this.SendPropertyChanged("ShipMarketNo");
					this.ShipMarketNoChanged();
				}
			}
		}
		
		/// <summary>
		/// IsForeignKey marks this side as holding the key. DeleteOnNull makes SubmitChanges delete
		/// this row when its parent reference is set to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UPRS_Shipping_UPRS_ShippingMarketNo", Storage="_UPRS_Shipping", ThisKey="ShipID", OtherKey="ID", IsForeignKey=true, DeleteOnNull=true)]
		public UPRS_Shipping UPRS_Shipping
		{
			get
			{
				return this._UPRS_Shipping.Entity;
			}
			set
			{
				// The second condition lets an assignment go through even when it equals the
				// current value, if nothing was loaded yet. For example, setting null on a fresh
				// object still marks the reference as assigned and sets ShipID to 0.
				UPRS_Shipping previousValue = this._UPRS_Shipping.Entity;
				if (((previousValue != value) 
							|| (this._UPRS_Shipping.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. Remove calls the parent's detach
						// callback, which sets this property to null again, and that nested call
						// then finds previous value null, equal to null and already assigned, so
						// it returns at once instead of recursing.
						this._UPRS_Shipping.Entity = null;
						previousValue.UPRS_ShippingMarketNo.Remove(this);
					}
					this._UPRS_Shipping.Entity = value;
					if ((value != null))
					{
						// The parent's Add calls attach_UPRS_ShippingMarketNo, which sets this
						// property back to the same parent. That nested call sees an equal,
						// assigned value and does nothing.
						value.UPRS_ShippingMarketNo.Add(this);
						// Copies whatever ID the parent holds right now. A parent that has not
						// been inserted still has ID 0.
						this._ShipID = value.ID;
					}
					else
					{
						// Without a parent, the key falls back to 0; with DeleteOnNull the row is
						// then slated for deletion rather than saved with that key.
						this._ShipID = default(int);
					}
					// Only "UPRS_Shipping" is announced, even though _ShipID also changed, and the
					// ShipID hooks are not called because the field is written directly.
					this.SendPropertyChanged("UPRS_Shipping");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.ShippingNotice")]
	public partial class UPRS_ShippingNotice : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Same shared empty-name PropertyChanging argument as the other entities.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key that the database does not generate, so a unique value must be set before
		/// inserting. Setting it after the row is attached changes the identity the DataContext
		/// tracks it by.
		/// </summary>
		private long _ShipNo;
		
		/// <summary>
		/// The two arrival bounds are independent columns; nothing here checks that ArrivalTimeFrom
		/// is not after ArrivalTimeTo.
		/// </summary>
		private System.DateTime _ArrivalTimeFrom;
		
		private System.DateTime _ArrivalTimeTo;
		
		private string _Driver;
		
		private string _LicPlate;
		
		private string _Shipper;

		/// <summary>
		/// Non-nullable flag, so a new notice starts as false until set.
		/// </summary>
		private bool _Shipped;
		
		/// <summary>
		/// NOT NULL DateTime like the others: left unset, the value falls below the SQL Server
		/// DateTime range and the insert fails.
		/// </summary>
		private System.DateTime _ImpDate;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void ShipNoChanging(long value);
    partial void ShipNoChanged();
    partial void ArrivalTimeFromChanging(System.DateTime value);
    partial void ArrivalTimeFromChanged();
    partial void ArrivalTimeToChanging(System.DateTime value);
    partial void ArrivalTimeToChanged();
    partial void DriverChanging(string value);
    partial void DriverChanged();
    partial void LicPlateChanging(string value);
    partial void LicPlateChanged();
    partial void ShipperChanging(string value);
    partial void ShipperChanged();
    partial void ShippedChanging(bool value);
    partial void ShippedChanged();
    partial void ImpDateChanging(System.DateTime value);
    partial void ImpDateChanged();
    #endregion
		
		/// <summary>
		/// No association fields need setup here, so the constructor only calls the OnCreated hook.
		/// </summary>
		public UPRS_ShippingNotice()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IsPrimaryKey without IsDbGenerated: the value written here is the key that gets
		/// inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShipNo", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long ShipNo
		{
			get
			{
				return this._ShipNo;
			}
			set
			{
				if ((this._ShipNo != value))
				{
					this.ShipNoChanging(value);
					this.SendPropertyChanging();
					this._ShipNo = value;
					this.SendPropertyChanged("ShipNo");
					this.ShipNoChanged();
				}
			}
		}
		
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
					this.ArrivalTimeFromChanging(value);
					this.SendPropertyChanging();
					this._ArrivalTimeFrom = value;
					this.SendPropertyChanged("ArrivalTimeFrom");
					this.ArrivalTimeFromChanged();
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
					this.ArrivalTimeToChanging(value);
					this.SendPropertyChanging();
					this._ArrivalTimeTo = value;
					this.SendPropertyChanged("ArrivalTimeTo");
					this.ArrivalTimeToChanged();
				}
			}
		}
		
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
					this.DriverChanging(value);
					this.SendPropertyChanging();
					this._Driver = value;
					this.SendPropertyChanged("Driver");
					this.DriverChanged();
				}
			}
		}
		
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
					this.LicPlateChanging(value);
					this.SendPropertyChanging();
					this._LicPlate = value;
					this.SendPropertyChanged("LicPlate");
					this.LicPlateChanged();
				}
			}
		}
		
		/// <summary>
		/// Limit is 128 characters here, against 264 for UPRS_Shipping.Shipper.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Shipper", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
		public string Shipper
		{
			get
			{
				return this._Shipper;
			}
			set
			{
				if ((this._Shipper != value))
				{
					this.ShipperChanging(value);
					this.SendPropertyChanging();
					this._Shipper = value;
					this.SendPropertyChanged("Shipper");
					this.ShipperChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Shipped", DbType="Bit NOT NULL")]
		public bool Shipped
		{
			get
			{
				return this._Shipped;
			}
			set
			{
				if ((this._Shipped != value))
				{
					this.ShippedChanging(value);
					this.SendPropertyChanging();
					this._Shipped = value;
					this.SendPropertyChanged("Shipped");
					this.ShippedChanged();
				}
			}
		}
		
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
					this.ImpDateChanging(value);
					this.SendPropertyChanging();
					this._ImpDate = value;
					this.SendPropertyChanged("ImpDate");
					this.ImpDateChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.ShippingSealNo")]
	public partial class UPRS_ShippingSealNo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Same shared empty-name argument as the other entities.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		/// <summary>
		/// Foreign key to UPRS_Shipping.ID, with the same lock-out rule as
		/// UPRS_ShippingMarketNo.ShipID once the reference has a value.
		/// </summary>
		private int _ShipID;
		
		private string _SealNo;
		
		/// <summary>
		/// Deferred parent reference; it counts as having a value once read or assigned.
		/// </summary>
		private EntityRef<UPRS_Shipping> _UPRS_Shipping;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void IDChanging(int value);
    partial void IDChanged();
    partial void ShipIDChanging(int value);
    partial void ShipIDChanged();
    partial void SealNoChanging(string value);
    partial void SealNoChanged();
    #endregion
		
		public UPRS_ShippingSealNo()
		{
			// Starts with no loaded or assigned parent, so ShipID can be set directly on a new
			// object.
			this._UPRS_Shipping = default(EntityRef<UPRS_Shipping>);
			OnCreated();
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
					this.IDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShipID", DbType="Int NOT NULL")]
		public int ShipID
		{
			get
			{
				return this._ShipID;
			}
			set
			{
				if ((this._ShipID != value))
				{
					// Throws once the parent reference is loaded or assigned; move the row to
					// another shipping record by setting UPRS_Shipping instead.
					if (this._UPRS_Shipping.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.ShipIDChanging(value);
					this.SendPropertyChanging();
					this._ShipID = value;
					this.SendPropertyChanged("ShipID");
					this.ShipIDChanged();
				}
			}
		}

		/// <summary>
		/// Holds a single seal number limited to 64 characters, unlike the unbounded SealNo text
		/// column on UPRS_Shipping. The setter checks neither the length nor the NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SealNo", DbType="NVarChar(64) NOT NULL", CanBeNull=false)]
		public string SealNo
		{
			get
			{
				return this._SealNo;
			}
			set
			{
				if ((this._SealNo != value))
				{
					this.SealNoChanging(value);
					this.SendPropertyChanging();
					this._SealNo = value;
					this.SendPropertyChanged("SealNo");
					this.SealNoChanged();
				}
			}
		}
		
		/// <summary>
		/// Same foreign-key association as in UPRS_ShippingMarketNo. DeleteOnNull means that
		/// detaching this row from its parent deletes it on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UPRS_Shipping_UPRS_ShippingSealNo", Storage="_UPRS_Shipping", ThisKey="ShipID", OtherKey="ID", IsForeignKey=true, DeleteOnNull=true)]
		public UPRS_Shipping UPRS_Shipping
		{
			get
			{
				return this._UPRS_Shipping.Entity;
			}
			set
			{
				UPRS_Shipping previousValue = this._UPRS_Shipping.Entity;
				// Proceeds on a different parent, or on any assignment while nothing is loaded or
				// assigned, so setting null on a fresh object still sets ShipID to 0.
				if (((previousValue != value) 
							|| (this._UPRS_Shipping.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared first so the parent's detach callback, which sets this property
						// to null again, finds nothing left to do and does not recurse.
						this._UPRS_Shipping.Entity = null;
						previousValue.UPRS_ShippingSealNo.Remove(this);
					}
					this._UPRS_Shipping.Entity = value;
					if ((value != null))
					{
						// Add calls back into this setter through attach_UPRS_ShippingSealNo with
						// the same parent, and that inner call is a no-op.
						value.UPRS_ShippingSealNo.Add(this);
						// Takes the parent's current ID, which is 0 for a parent that has not been
						// inserted yet.
						this._ShipID = value.ID;
					}
					else
					{
						// With no parent the key becomes 0 and DeleteOnNull marks the row for
						// deletion on submit.
						this._ShipID = default(int);
					}
					// ShipID changed too, but only the reference change is announced and the
					// ShipID hooks do not run.
					this.SendPropertyChanged("UPRS_Shipping");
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
		
		/// <summary>
		/// Each entity class repeats this helper because none shares a base class here.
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
#pragma warning restore 1591
