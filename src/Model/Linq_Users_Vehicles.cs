/*
 * Maps database tables, views and result sets onto classes for LINQ to SQL, using the Table and
 * Column attributes to tie each property to its column. The table classes report changes the same
 * way in every setter: an equal value returns early, PropertyChanging fires with one shared empty
 * argument, the field is written, and PropertyChanged names the property. This order lets the
 * DataContext keep original values before a change and send only modified rows at SubmitChanges.
 * The view and result classes have plain setters and no primary key, so they are only read.
 * POS_Transaction is the only class with an association, and its POS_Device property and DevID key
 * both write the same _DevID field.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace ElbeRel.Model
{
	/// <summary>
	/// Child side of the POS_Device_POS_Transaction association; no program job reads it.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="POS.Transaction")]
	public class POS_Transaction : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// TranID and DevID both carry IsPrimaryKey, so a transaction is identified by the pair,
		/// and the same TranID can appear under two different devices.
		/// </summary>
		private int _TranID;
		
		private short _DevID;
		
		/// <summary>
		/// Holds the device once it is loaded or assigned. From then on the DevID setter refuses
		/// changes, and only the POS_Device setter keeps _DevID in step with it.
		/// </summary>
		private EntityRef<POS_Device> _POS_Device;
		
		/// <summary>
		/// Shared by every instance. The Changing event carries no property name, so this one empty
		/// args object serves every set, and no object is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		public POS_Transaction()
		{
			// A default EntityRef has neither a loaded nor an assigned value, which is what lets
			// DevID be set on a new transaction before any device is attached.
			this._POS_Device = default(EntityRef<POS_Device>);
		}
		
		/// <summary>
		/// When rows are read, LINQ to SQL fills _TranID directly through Storage, so this setter
		/// and its events run only when code assigns the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TranID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int TranID
		{
			get
			{
				return this._TranID;
			}
			set
			{
				// An equal value returns at once, so assigning the same key again raises no events
				// and does not mark the row as changed.
				if ((this._TranID != value))
				{
					// Changing has to fire before the write because the DataContext takes its copy
					// of the original values on this event. Writing first would lose the old
					// value.
					this.SendPropertyChanging();
					this._TranID = value;
					this.SendPropertyChanged("TranID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DevID", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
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
					// Once a device is loaded or assigned, DevID must follow that device, so a
					// direct change would split the key from the reference. Set POS_Device
					// instead; its setter writes _DevID itself.
					if (this._POS_Device.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._DevID = value;
					this.SendPropertyChanged("DevID");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that setting POS_Device to null marks this transaction for deletion
		/// at the next SubmitChanges, rather than only clearing the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="POS_Device_POS_Transaction", Storage="_POS_Device", ThisKey="DevID", OtherKey="ID", IsForeignKey=true, DeleteOnNull=true)]
		public POS_Device POS_Device
		{
			get
			{
				return this._POS_Device.Entity;
			}
			set
			{
				// Reading Entity here gives the device currently held, and the code below compares
				// it with the new one.
				POS_Device previousValue = this._POS_Device.Entity;
				// Besides a real change, the block also runs when the reference has been neither
				// loaded nor assigned, even if the new value equals the current one. That first
				// set marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._POS_Device.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so while the old device drops
						// this transaction from its collection, POS_Device here already reads
						// null.
						this._POS_Device.Entity = null;
						previousValue.POS_Transaction.Remove(this);
					}
					this._POS_Device.Entity = value;
					if ((value != null))
					{
						// Both sides are kept in step. The new device's collection gains this
						// transaction, and _DevID takes the device's ID (device ID 7 gives DevID
						// 7). The field is written directly, so the foreign-key check in the DevID
						// setter is not hit.
						value.POS_Transaction.Add(this);
						this._DevID = value.ID;
					}
					else
					{
						// Without a device the key falls back to 0, the default short. Because of
						// DeleteOnNull, such a transaction is removed on submit.
						this._DevID = default(short);
					}
					// Only POS_Device is announced. The DevID change that came with it raises no
					// Changed event of its own.
					this.SendPropertyChanged("POS_Device");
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

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike Changing, this event names the property, so a new args object is built on
				// each call.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Login, Pass, FName and LName are NOT NULL strings, so all four must be set before an insert
	/// is submitted. Only PermCRC may stay null.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.User")]
	public class UPRS_User : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// The database generates this value. IsDbGenerated keeps it out of the INSERT, and
		/// AutoSync.OnInsert reads the new value back into this field after SubmitChanges, so it is
		/// 0 until then.
		/// </summary>
		private int _ID;
		
		private string _Login;
		
		private string _Pass;
		
		private string _FName;
		
		private string _LName;
		
		private bool _IsAdmin;
		
		private bool _Active;
		
		private bool _Deleted;
		
		private System.DateTime _CreateDate;
		
		private string _PermCRC;
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		public UPRS_User()
		{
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
		
		/// <summary>
		/// The length in DbType is not checked in this class. A Login longer than 16 characters is
		/// neither cut nor refused here; only the database sees it, at SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Login", DbType="NVarChar(16) NOT NULL")]
		public string Login
		{
			get
			{
				return this._Login;
			}
			set
			{
				// For strings, != compares text rather than references, so assigning an equal
				// string from another source raises no events.
				if ((this._Login != value))
				{
					this.SendPropertyChanging();
					this._Login = value;
					this.SendPropertyChanged("Login");
				}
			}
		}
		
		/// <summary>
		/// MD5 of the password salted with the first name, as UserSession.CalculatePassword gives it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pass", DbType="NVarChar(32) NOT NULL")]
		public string Pass
		{
			get
			{
				return this._Pass;
			}
			set
			{
				if ((this._Pass != value))
				{
					this.SendPropertyChanging();
					this._Pass = value;
					this.SendPropertyChanged("Pass");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FName", DbType="NVarChar(64) NOT NULL")]
		public string FName
		{
			get
			{
				return this._FName;
			}
			set
			{
				if ((this._FName != value))
				{
					this.SendPropertyChanging();
					this._FName = value;
					this.SendPropertyChanged("FName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LName", DbType="NVarChar(64) NOT NULL")]
		public string LName
		{
			get
			{
				return this._LName;
			}
			set
			{
				if ((this._LName != value))
				{
					this.SendPropertyChanging();
					this._LName = value;
					this.SendPropertyChanged("LName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAdmin", DbType="Bit NOT NULL")]
		public bool IsAdmin
		{
			get
			{
				return this._IsAdmin;
			}
			set
			{
				if ((this._IsAdmin != value))
				{
					this.SendPropertyChanging();
					this._IsAdmin = value;
					this.SendPropertyChanged("IsAdmin");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Active", DbType="Bit NOT NULL")]
		public bool Active
		{
			get
			{
				return this._Active;
			}
			set
			{
				if ((this._Active != value))
				{
					this.SendPropertyChanging();
					this._Active = value;
					this.SendPropertyChanged("Active");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Bit NOT NULL")]
		public bool Deleted
		{
			get
			{
				return this._Deleted;
			}
			set
			{
				if ((this._Deleted != value))
				{
					this.SendPropertyChanging();
					this._Deleted = value;
					this.SendPropertyChanged("Deleted");
				}
			}
		}
		
		/// <summary>
		/// A DateTime left at its default (year 1) is below the earliest value the SQL Server
		/// datetime type holds (year 1753), so CreateDate must be set before an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateDate", DbType="DateTime NOT NULL")]
		public System.DateTime CreateDate
		{
			get
			{
				return this._CreateDate;
			}
			set
			{
				if ((this._CreateDate != value))
				{
					this.SendPropertyChanging();
					this._CreateDate = value;
					this.SendPropertyChanged("CreateDate");
				}
			}
		}
		
		/// <summary>
		/// Not set when a user is added, so the column allows NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PermCRC", DbType="NVarChar(32)")]
		public string PermCRC
		{
			get
			{
				return this._PermCRC;
			}
			set
			{
				if ((this._PermCRC != value))
				{
					this.SendPropertyChanging();
					this._PermCRC = value;
					this.SendPropertyChanged("PermCRC");
				}
			}
		}

		/// <summary>
		/// The DataContext subscribes to this event to learn which entities to send as updates.
		/// Without a subscriber the Send methods simply do nothing.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Only the generated ID is mapped, so no other column of UPRS.UserEvent can be read or set
	/// through this class.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.UserEvent")]
	public class UPRS_UserEvent : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _ID;
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		public UPRS_UserEvent()
		{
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

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// A row exists while its user is logged in; a missing row ends the session.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.UserSession")]
	public class UPRS_UserSession : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _ID;
		
		/// <summary>
		/// UserID is a plain int with no association, so nothing in this mapping checks it against
		/// UPRS_User.ID or loads the user.
		/// </summary>
		private int _UserID;
		
		private System.Nullable<System.DateTime> _StartTime;
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		public UPRS_UserSession()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserID", DbType="Int NOT NULL")]
		public int UserID
		{
			get
			{
				return this._UserID;
			}
			set
			{
				if ((this._UserID != value))
				{
					this.SendPropertyChanging();
					this._UserID = value;
					this.SendPropertyChanged("UserID");
				}
			}
		}
		
		/// <summary>
		/// StartTime is nullable, so a session row may have no start time, and HasValue must be
		/// checked before Value is used.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> StartTime
		{
			get
			{
				return this._StartTime;
			}
			set
			{
				// For nullable values, != is true when exactly one side is null and compares the
				// dates when both are set. Going from null to a time counts as a change.
				if ((this._StartTime != value))
				{
					this.SendPropertyChanging();
					this._StartTime = value;
					this.SendPropertyChanged("StartTime");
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

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Register of the vehicles on site, kept by the database.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.Vehicle")]
	public class UPRS_Vehicle : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _ID;
		
		private string _LicPlate;
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		public UPRS_Vehicle()
		{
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
		
		/// <summary>
		/// Char(8) is fixed length, so SQL Server pads shorter values with spaces. For example,
		/// "ABC123" reads back as "ABC123  ". A comparison run in SQL ignores the trailing spaces,
		/// but a comparison in memory against the unpadded plate fails.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LicPlate", DbType="Char(8) NOT NULL")]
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

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// A view: every document of a vehicle, read only.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.VehicleHistory")]
	public class UPRS_VehicleHistory
	{
		
		private int _ID;
		
		/// <summary>
		/// SmallInt matches the short that underlies DocumentDefinition.DocType, so a value casts
		/// straight to that enum. For example, 1040 gives OtherVisitDoc.
		/// </summary>
		private short _DocType;
		
		private string _DocSymbol;
		
		private string _Driver;
		
		private string _LicPlate;
		
		private System.Nullable<System.DateTime> _TimeIn;
		
		private string _Comments;
		
		public UPRS_VehicleHistory()
		{
		}
		
		/// <summary>
		/// No column here has IsPrimaryKey, and LINQ to SQL refuses to insert, update or delete
		/// through the DataContext for a class without a key, so rows are only queried.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL")]
		public int ID
		{
			get
			{
				return this._ID;
			}
			// These setters raise no events and track nothing. Rows read from the view are filled
			// through Storage anyway, so the setters matter only to code that builds instances
			// itself.
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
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
					this._DocType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocSymbol", DbType="NVarChar(16)")]
		public string DocSymbol
		{
			get
			{
				return this._DocSymbol;
			}
			set
			{
				if ((this._DocSymbol != value))
				{
					this._DocSymbol = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Driver", DbType="NVarChar(64)")]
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
					this._Driver = value;
				}
			}
		}
		
		/// <summary>
		/// Unlike UPRS.Vehicle, this column allows NULL, so LicPlate may be null, and when set it
		/// has the same space padding to 8 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LicPlate", DbType="Char(8)")]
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
					this._LicPlate = value;
				}
			}
		}
		
		/// <summary>
		/// TimeIn may be null for a document, so sorting or filtering on it must allow for missing
		/// values.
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
					this._TimeIn = value;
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
					this._Comments = value;
				}
			}
		}
	}

	/// <summary>
	/// A view: the documents whose vehicle is on site now, read only.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.VehiclesOnSite")]
	public class UPRS_VehiclesOnSite
	{
		
		/// <summary>
		/// Matches UPRS_VehicleHistory column for column, with the same names and DbTypes. The two
		/// classes share no base type, so a row of one cannot be passed where the other is
		/// expected.
		/// </summary>
		private int _ID;
		
		private short _DocType;
		
		private string _DocSymbol;
		
		private string _Driver;
		
		private string _LicPlate;
		
		private System.Nullable<System.DateTime> _TimeIn;
		
		private string _Comments;
		
		public UPRS_VehiclesOnSite()
		{
		}
		
		/// <summary>
		/// As in the history view, no key is marked, so rows from this view are read only.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL")]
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
					this._ID = value;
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
					this._DocType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocSymbol", DbType="NVarChar(16)")]
		public string DocSymbol
		{
			get
			{
				return this._DocSymbol;
			}
			set
			{
				if ((this._DocSymbol != value))
				{
					this._DocSymbol = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Driver", DbType="NVarChar(64)")]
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
					this._Driver = value;
				}
			}
		}
		
		/// <summary>
		/// This column is Char(8) and nullable, the same as in the history view, so a plate may be
		/// null and comes back padded with spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LicPlate", DbType="Char(8)")]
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
					this._LicPlate = value;
				}
			}
		}
		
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
					this._TimeIn = value;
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
					this._Comments = value;
				}
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.VIPPerson")]
	public class UPRS_VIPPerson : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// The database generates this ID, and it is read back after insert, the same as the other
		/// IDENTITY keys in this file.
		/// </summary>
		private int _ID;
		
		/// <summary>
		/// Name is the only NOT NULL string here; Shipper and Description may stay null.
		/// </summary>
		private string _Name;
		
		private string _Shipper;
		
		private string _Description;
		
		/// <summary>
		/// AlertType is NOT NULL, so a value never set is submitted as 0.
		/// </summary>
		private short _AlertType;
		
		/// <summary>
		/// OpeCreate and OpeMod are NOT NULL ints with no association, so nothing here checks them
		/// against any other table, and 0 is submitted when they are never set.
		/// </summary>
		private int _OpeCreate;
		
		private int _OpeMod;
		
		private System.DateTime _ModTime;
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		public UPRS_VIPPerson()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(64) NOT NULL")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Shipper", DbType="NVarChar(128)")]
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
					this.SendPropertyChanging();
					this._Shipper = value;
					this.SendPropertyChanged("Shipper");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(2048)")]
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
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlertType", DbType="SmallInt NOT NULL")]
		public short AlertType
		{
			get
			{
				return this._AlertType;
			}
			set
			{
				if ((this._AlertType != value))
				{
					this.SendPropertyChanging();
					this._AlertType = value;
					this.SendPropertyChanged("AlertType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpeCreate", DbType="Int NOT NULL")]
		public int OpeCreate
		{
			get
			{
				return this._OpeCreate;
			}
			set
			{
				if ((this._OpeCreate != value))
				{
					this.SendPropertyChanging();
					this._OpeCreate = value;
					this.SendPropertyChanged("OpeCreate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpeMod", DbType="Int NOT NULL")]
		public int OpeMod
		{
			get
			{
				return this._OpeMod;
			}
			set
			{
				if ((this._OpeMod != value))
				{
					this.SendPropertyChanging();
					this._OpeMod = value;
					this.SendPropertyChanged("OpeMod");
				}
			}
		}
		
		/// <summary>
		/// No other setter touches ModTime, so code that changes a row must set it explicitly. Left
		/// at its default, it falls below the datetime range and the insert fails.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModTime", DbType="DateTime NOT NULL")]
		public System.DateTime ModTime
		{
			get
			{
				return this._ModTime;
			}
			set
			{
				if ((this._ModTime != value))
				{
					this.SendPropertyChanging();
					this._ModTime = value;
					this.SendPropertyChanged("ModTime");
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

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.VIPVehicle")]
	public class UPRS_VIPVehicle : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _ID;
		
		/// <summary>
		/// Unlike the view columns, this LicPlate is NOT NULL. Char(8) still pads short plates with
		/// spaces when they are read back.
		/// </summary>
		private string _LicPlate;
		
		private string _CarModel;
		
		private string _Driver;
		
		private string _Description;
		
		private short _AlertType;
		
		private int _OpeCreate;
		
		private int _OpeMod;
		
		private System.DateTime _ModTime;
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		public UPRS_VIPVehicle()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LicPlate", DbType="Char(8) NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CarModel", DbType="NVarChar(128)")]
		public string CarModel
		{
			get
			{
				return this._CarModel;
			}
			set
			{
				if ((this._CarModel != value))
				{
					this.SendPropertyChanging();
					this._CarModel = value;
					this.SendPropertyChanged("CarModel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Driver", DbType="NVarChar(64)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(2048)")]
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
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		/// <summary>
		/// AlertType is a SmallInt NOT NULL, the same as in UPRS_VIPPerson, and defaults to 0 when
		/// never set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlertType", DbType="SmallInt NOT NULL")]
		public short AlertType
		{
			get
			{
				return this._AlertType;
			}
			set
			{
				if ((this._AlertType != value))
				{
					this.SendPropertyChanging();
					this._AlertType = value;
					this.SendPropertyChanged("AlertType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpeCreate", DbType="Int NOT NULL")]
		public int OpeCreate
		{
			get
			{
				return this._OpeCreate;
			}
			set
			{
				if ((this._OpeCreate != value))
				{
					this.SendPropertyChanging();
					this._OpeCreate = value;
					this.SendPropertyChanged("OpeCreate");
				}
			}
		}
		
		/// <summary>
		/// OpeMod is not updated when other properties change, so it holds whatever value the
		/// caller last assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpeMod", DbType="Int NOT NULL")]
		public int OpeMod
		{
			get
			{
				return this._OpeMod;
			}
			set
			{
				if ((this._OpeMod != value))
				{
					this.SendPropertyChanging();
					this._OpeMod = value;
					this.SendPropertyChanged("OpeMod");
				}
			}
		}
		
		/// <summary>
		/// ModTime must be assigned before the first submit, for the same datetime range reason as
		/// CreateDate in UPRS_User.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModTime", DbType="DateTime NOT NULL")]
		public System.DateTime ModTime
		{
			get
			{
				return this._ModTime;
			}
			set
			{
				if ((this._ModTime != value))
				{
					this.SendPropertyChanging();
					this._ModTime = value;
					this.SendPropertyChanged("ModTime");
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

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// This class has no TableAttribute and no key, so it never stands for a table. LINQ to SQL
	/// fills it from a result set by the names in its ColumnAttributes.
	/// </summary>
	public class Sp_helpdiagramdefinitionResult
	{
		
		/// <summary>
		/// Version is nullable, so a result row may carry no version.
		/// </summary>
		private System.Nullable<int> _Version;
		
		/// <summary>
		/// VarBinary(MAX) comes back as a Binary wrapper; ToArray on it gives the raw bytes.
		/// </summary>
		private System.Data.Linq.Binary _Definition;
		
		public Sp_helpdiagramdefinitionResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Version", DbType="Int")]
		public System.Nullable<int> Version
		{
			get
			{
				return this._Version;
			}
			set
			{
				if ((this._Version != value))
				{
					this._Version = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Definition", DbType="VarBinary(MAX)")]
		public System.Data.Linq.Binary Definition
		{
			get
			{
				return this._Definition;
			}
			set
			{
				if ((this._Definition != value))
				{
					this._Definition = value;
				}
			}
		}
	}

	/// <summary>
	/// Another result shape with no table behind it. Name, ID and OwnerID are NOT NULL, while
	/// Database and Owner may be null.
	/// </summary>
	public class Sp_helpdiagramsResult
	{
		
		private string _Database;
		
		private string _Name;
		
		private int _ID;
		
		private string _Owner;
		
		private int _OwnerID;
		
		public Sp_helpdiagramsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Database", DbType="NVarChar(128)")]
		public string Database
		{
			get
			{
				return this._Database;
			}
			set
			{
				if ((this._Database != value))
				{
					this._Database = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(128) NOT NULL")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this._Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL")]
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
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Owner", DbType="NVarChar(128)")]
		public string Owner
		{
			get
			{
				return this._Owner;
			}
			set
			{
				if ((this._Owner != value))
				{
					this._Owner = value;
				}
			}
		}
		
		/// <summary>
		/// OwnerID is a non-nullable int, so a result row always carries one, even where Owner is
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OwnerID", DbType="Int NOT NULL")]
		public int OwnerID
		{
			get
			{
				return this._OwnerID;
			}
			set
			{
				if ((this._OwnerID != value))
				{
					this._OwnerID = value;
				}
			}
		}
	}
}
