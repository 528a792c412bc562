/*
 * Entity classes mapped by LINQ to SQL attributes onto tables in the POS and UPRS schemas, used
 * for reading and writing device, event, alert, settings and document-numbering rows. POS_Device
 * owns three EntitySet collections of child rows, and the constructor wires attach/detach
 * callbacks that rewrite each child's back reference. POS_Events holds an EntityRef to its device,
 * and its setter keeps the reference, the device's collection and the DevID foreign key in step.
 * Every class except POS_Alerts and UPRS_AppSettings raises PropertyChanging before and
 * PropertyChanged after each real field change, so a tracking DataContext learns of edits as they
 * happen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Xml.Linq;

namespace ElbeRel.Model
{
	/// <summary>
	/// No column here is marked IsPrimaryKey, so LINQ to SQL treats rows of this class as
	/// read-only: SubmitChanges cannot insert, update or delete them. The setters store the value
	/// without raising any change events.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="POS.Alerts")]
	public class POS_Alerts
	{
		
		private int _TranID;
		
		private short _DevID;
		
		private string _Description;
		
		private string _AType;
		
		public POS_Alerts()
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
		/// Nullable column limited to 264 characters by the database type.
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
	/// Maps one XML settings document and its row version; like POS_Alerts it has no primary key
	/// column, so it can be queried but not submitted.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.AppSettings")]
	public class UPRS_AppSettings
	{
		
		private System.Data.Linq.Binary _CRC;
		
		private System.Xml.Linq.XElement _SettingsFile;
		
		public UPRS_AppSettings()
		{
		}
		
		/// <summary>
		/// Server-generated rowversion; IsVersion makes LINQ to SQL use it for optimistic
		/// concurrency, and AutoSync.Always reads the new value back after every insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CRC", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary CRC
		{
			get
			{
				return this._CRC;
			}
			set
			{
				if ((this._CRC != value))
				{
					this._CRC = value;
				}
			}
		}
		
		/// <summary>
		/// The setter compares XElement references, so editing the element in place does not pass
		/// through it. UpdateCheck.Never keeps the XML out of concurrency comparisons.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettingsFile", DbType="Xml", UpdateCheck=UpdateCheck.Never)]
		public System.Xml.Linq.XElement SettingsFile
		{
			get
			{
				return this._SettingsFile;
			}
			set
			{
				if ((this._SettingsFile != value))
				{
					this._SettingsFile = value;
				}
			}
		}
	}

	/// <summary>
	/// Parent entity for events, operator-log rows and transactions, linked by its ID to each
	/// child's DevID.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="POS.Device")]
	public class POS_Device : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private short _ID;
		
		private string _DMac;
		
		private string _DName;
		
		private string _DType;
		
		private string _DActOperatorName;

        private EntitySet<POS_Events> _POS_Events;
		
		private EntitySet<POS_OperatorLog> _POS_OperatorLog;
		
		private EntitySet<POS_Transaction> _POS_Transaction;

		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// call, since the event only has to signal that the object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// The sets must exist before any association is touched; the EntitySet invokes the attach
		/// callback on each added child and the detach callback on each removed one.
		/// </summary>
		public POS_Device()
		{
            _POS_Events = new EntitySet<POS_Events>(new Action<POS_Events>(this.attach_POS_Events), new Action<POS_Events>(this.detach_POS_Events));
			_POS_OperatorLog = new EntitySet<POS_OperatorLog>(new Action<POS_OperatorLog>(this.attach_POS_OperatorLog), new Action<POS_OperatorLog>(this.detach_POS_OperatorLog));
			_POS_Transaction = new EntitySet<POS_Transaction>(new Action<POS_Transaction>(this.attach_POS_Transaction), new Action<POS_Transaction>(this.detach_POS_Transaction));
		}
		
		/// <summary>
		/// Identity value generated by the server; AutoSync.OnInsert copies it back into the object
		/// after the insert. SmallInt limits it to 32767.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="SmallInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public short ID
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
		/// Char(17) is fixed length, so a shorter value comes back padded with spaces after a round
		/// trip; CanBeNull=false means null is not accepted for this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DMac", DbType="Char(17) NOT NULL", CanBeNull=false)]
		public string DMac
		{
			get
			{
				return this._DMac;
			}
			set
			{
				if ((this._DMac != value))
				{
					this.SendPropertyChanging();
					this._DMac = value;
					this.SendPropertyChanged("DMac");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DName", DbType="NVarChar(64) NOT NULL", CanBeNull=false)]
		public string DName
		{
			get
			{
				return this._DName;
			}
			set
			{
				if ((this._DName != value))
				{
					this.SendPropertyChanging();
					this._DName = value;
					this.SendPropertyChanged("DName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DType", DbType="NVarChar(16)")]
		public string DType
		{
			get
			{
				return this._DType;
			}
			set
			{
				if ((this._DType != value))
				{
					this.SendPropertyChanging();
					this._DType = value;
					this.SendPropertyChanged("DType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DActOperatorName", DbType="NVarChar(40)")]
		public string DActOperatorName
		{
			get
			{
				return this._DActOperatorName;
			}
			set
			{
				if ((this._DActOperatorName != value))
				{
					this.SendPropertyChanging();
					this._DActOperatorName = value;
					this.SendPropertyChanged("DActOperatorName");
				}
			}
		}
		
		/// <summary>
		/// Assign replaces the contents of the existing set rather than the set object, so the
		/// callbacks wired in the constructor stay in effect.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="POS_Device_POS_Events", Storage="_POS_Events", ThisKey="ID", OtherKey="DevID")]
		public EntitySet<POS_Events> POS_Events
		{
			get
			{
				return this._POS_Events;
			}
			set
			{
				this._POS_Events.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="POS_Device_POS_OperatorLog", Storage="_POS_OperatorLog", ThisKey="ID", OtherKey="DevID")]
		public EntitySet<POS_OperatorLog> POS_OperatorLog
		{
			get
			{
				return this._POS_OperatorLog;
			}
			set
			{
				this._POS_OperatorLog.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="POS_Device_POS_Transaction", Storage="_POS_Transaction", ThisKey="ID", OtherKey="DevID")]
		public EntitySet<POS_Transaction> POS_Transaction
		{
			get
			{
				return this._POS_Transaction;
			}
			set
			{
				this._POS_Transaction.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Skips raising when nobody subscribes, as with an entity not yet attached to a context.
		/// </summary>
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
		
		/// <summary>
		/// SendPropertyChanging lets the context record this device as changing before the child's
		/// reference is rewritten; the child's POS_Device setter then copies this device's ID into
		/// its DevID.
		/// </summary>
		private void attach_POS_Events(POS_Events entity)
		{
			this.SendPropertyChanging();
			entity.POS_Device = this;
		}
		
		/// <summary>
		/// Clearing the reference sets the event's DevID to 0, and because the association is
		/// DeleteOnNull, an event left without a device is deleted on the next SubmitChanges rather
		/// than saved with that key.
		/// </summary>
		private void detach_POS_Events(POS_Events entity)
		{
			this.SendPropertyChanging();
			entity.POS_Device = null;
		}


		/// <summary>
		/// Same pairing as the event callbacks, applied to operator-log rows.
		/// </summary>
		private void attach_POS_OperatorLog(POS_OperatorLog entity)
		{
			this.SendPropertyChanging();
			entity.POS_Device = this;
		}
		
		private void detach_POS_OperatorLog(POS_OperatorLog entity)
		{
			this.SendPropertyChanging();
			entity.POS_Device = null;
		}
		
		/// <summary>
		/// Same pairing as the event callbacks, applied to transaction rows.
		/// </summary>
		private void attach_POS_Transaction(POS_Transaction entity)
		{
			this.SendPropertyChanging();
			entity.POS_Device = this;
		}
		
		private void detach_POS_Transaction(POS_Transaction entity)
		{
			this.SendPropertyChanging();
			entity.POS_Device = null;
		}
	}

	/// <summary>
	/// Document type definition keyed by DocType, not by the identity column.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.DocDefinition")]
	public class UPRS_DocDefinition : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _ID;
		
		private int _DocType;
		
		private string _DocSymbol;
		
		private string _DocDescription;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		public UPRS_DocDefinition()
		{
		}
		
		/// <summary>
		/// Server-generated identity that is not the key, so lookups and updates go by DocType;
		/// AutoSync.Always reads it back after every insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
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
		/// Mapped as Int here, while the DocType columns of UPRS_DocReservedNumber and
		/// UPRS_DocSession are SmallInt, so comparing them needs a cast between int and short.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocType", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int DocType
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
		/// Required symbol of at most 10 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocSymbol", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._DocSymbol = value;
					this.SendPropertyChanged("DocSymbol");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocDescription", DbType="NVarChar(264)")]
		public string DocDescription
		{
			get
			{
				return this._DocDescription;
			}
			set
			{
				if ((this._DocDescription != value))
				{
					this.SendPropertyChanging();
					this._DocDescription = value;
					this.SendPropertyChanged("DocDescription");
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
	/// Reservation row with a composite key: one row per pair of document number and document type,
	/// tied to a user session.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.DocReservedNumber")]
	public class UPRS_DocReservedNumber : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _DocNumber;
		
		private short _DocType;
		
		private int _UserSessionID;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		public UPRS_DocReservedNumber()
		{
		}
		
		/// <summary>
		/// Only the pair with DocType is unique, so number 5 may be reserved once for type 1 and
		/// once for type 2.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocNumber", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int DocNumber
		{
			get
			{
				return this._DocNumber;
			}
			set
			{
				if ((this._DocNumber != value))
				{
					this.SendPropertyChanging();
					this._DocNumber = value;
					this.SendPropertyChanged("DocNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocType", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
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
		/// Plain non-key column; the setter raises change events like the key columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserSessionID", DbType="Int NOT NULL")]
		public int UserSessionID
		{
			get
			{
				return this._UserSessionID;
			}
			set
			{
				if ((this._UserSessionID != value))
				{
					this.SendPropertyChanging();
					this._UserSessionID = value;
					this.SendPropertyChanged("UserSessionID");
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
	/// Session row with a composite key of document ID and document type, associated with a client
	/// Guid.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.DocSession")]
	public class UPRS_DocSession : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _ID_Doc;
		
		private short _DocType;
		
		private System.Guid _Client;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		public UPRS_DocSession()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID_Doc", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ID_Doc
		{
			get
			{
				return this._ID_Doc;
			}
			set
			{
				if ((this._ID_Doc != value))
				{
					this.SendPropertyChanging();
					this._ID_Doc = value;
					this.SendPropertyChanged("ID_Doc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocType", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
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
		/// Non-nullable Guid column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Client", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid Client
		{
			get
			{
				return this._Client;
			}
			set
			{
				if ((this._Client != value))
				{
					this.SendPropertyChanging();
					this._Client = value;
					this.SendPropertyChanged("Client");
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
	/// Child row of POS_Device; the DevID column and the POS_Device reference describe the same
	/// link and are kept consistent by the setters below.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="POS.Events")]
	public class POS_Events : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _ID;
		
		private short _DevID;
		
		private System.Nullable<System.DateTime> _ETime;
		
		private string _EType;
		
		private string _EMessage;
		
		private EntityRef<POS_Device> _POS_Device;
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);


		public POS_Events()
		{
			// A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false,
			// which lets the first assignment to POS_Device run even when it assigns null.
			_POS_Device = default(EntityRef<POS_Device>);
		}
		
		/// <summary>
		/// Identity primary key generated by the server and copied back after insert.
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
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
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
					// Once the device reference is loaded or assigned, changing the raw key would
					// contradict it, so the setter throws; change the link through POS_Device
					// instead.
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
		/// Nullable; SQL datetime stores dates from the year 1753 on, so DateTime.MinValue cannot
		/// be written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETime", DbType="DateTime")]
		public System.Nullable<System.DateTime> ETime
		{
			get
			{
				return this._ETime;
			}
			set
			{
				if ((this._ETime != value))
				{
					this.SendPropertyChanging();
					this._ETime = value;
					this.SendPropertyChanged("ETime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EType", DbType="NVarChar(16)")]
		public string EType
		{
			get
			{
				return this._EType;
			}
			set
			{
				if ((this._EType != value))
				{
					this.SendPropertyChanging();
					this._EType = value;
					this.SendPropertyChanged("EType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMessage", DbType="NVarChar(264)")]
		public string EMessage
		{
			get
			{
				return this._EMessage;
			}
			set
			{
				if ((this._EMessage != value))
				{
					this.SendPropertyChanging();
					this._EMessage = value;
					this.SendPropertyChanged("EMessage");
				}
			}
		}		

		/// <summary>
		/// DeleteOnNull makes clearing this reference delete the event on submit instead of saving
		/// it with DevID 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="POS_Device_POS_Events", Storage="_POS_Device", ThisKey="DevID", OtherKey="ID", IsForeignKey=true, DeleteOnNull=true)]
		public POS_Device POS_Device
		{
			get
			{
				return this._POS_Device.Entity;
			}
			set
			{
				POS_Device previousValue = this._POS_Device.Entity;
				// The body also runs on the first assignment; for a new event, setting POS_Device
				// = null finds previous and new both null, but HasLoadedOrAssignedValue is false,
				// so the reference is marked assigned and DevID set to 0.
				if (((previousValue != value) 
							|| (this._POS_Device.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The entity is cleared before Remove so that the detach callback's own
						// POS_Device = null finds previous and new both null with the flag set and
						// returns at once instead of recursing.
						this._POS_Device.Entity = null;
						previousValue.POS_Events.Remove(this);
					}
					this._POS_Device.Entity = value;
					if ((value != null))
					{
						// Add triggers attach_POS_Events, whose POS_Device = this finds the same
						// device already stored and returns at once.
						value.POS_Events.Add(this);
						// The key is taken from the device at assignment time; for a device not
						// yet inserted this is still 0 until its identity is generated.
						this._DevID = value.ID;
					}
					else
					{
						// With no device the key falls back to 0, which the DeleteOnNull mapping
						// turns into a delete on submit.
						this._DevID = default(short);
					}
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

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
