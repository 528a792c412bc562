/*
 * Maps one row of the POS.OperatorLog table for LINQ to SQL and ties it to a POS_Device through
 * DevID. Each column setter writes its field only when the value differs, raising PropertyChanging
 * before and PropertyChanged after, which is what a DataContext listens to for change tracking.
 * DevID and the POS_Device reference share one foreign key: once the reference is loaded or
 * assigned, the key changes only through POS_Device, which also keeps the device's log collection
 * in step.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="POS.OperatorLog")]
	public class POS_OperatorLog : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single instance with an empty property name, reused for every PropertyChanging raise
		/// so no object is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private short _DevID;
		
		private System.DateTime _LTime;
		
		private string _OpeName;
		
		private string _LType;
		
		private EntityRef<POS_Device> _POS_Device;

		public POS_OperatorLog()
		{
			// Starts with no loaded or assigned device, so DevID can be set directly until the
			// association is used.
			this._POS_Device = default(EntityRef<POS_Device>);
		}

		/// <summary>
		/// The database fills this identity; AutoSync.OnInsert copies the generated value back
		/// after insert, so a new object reads 0 until it is submitted.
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
					// Keeps the key from contradicting the reference: with device 7 attached,
					// setting DevID to 9 throws rather than leaving DevID and POS_Device on
					// different rows.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LTime", DbType="DateTime NOT NULL")]
		public System.DateTime LTime
		{
			get
			{
				return this._LTime;
			}
			set
			{
				if ((this._LTime != value))
				{
					this.SendPropertyChanging();
					this._LTime = value;
					this.SendPropertyChanged("LTime");
				}
			}
		}

		/// <summary>
		/// The setter checks neither length nor null; the 40-character limit and NOT NULL are
		/// applied only when the database receives the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpeName", DbType="NVarChar(40) NOT NULL", CanBeNull=false)]
		public string OpeName
		{
			get
			{
				return this._OpeName;
			}
			set
			{
				if ((this._OpeName != value))
				{
					this.SendPropertyChanging();
					this._OpeName = value;
					this.SendPropertyChanged("OpeName");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LType", DbType="Char(1) NOT NULL", CanBeNull=false)]
		public string LType
		{
			get
			{
				return this._LType;
			}
			set
			{
				if ((this._LType != value))
				{
					this.SendPropertyChanging();
					this._LType = value;
					this.SendPropertyChanged("LType");
				}
			}
		}
		
		/// <summary>
		/// With DeleteOnNull, setting the device to null makes LINQ to SQL delete this log row when
		/// changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="POS_Device_POS_OperatorLog", Storage="_POS_Device", ThisKey="DevID", OtherKey="ID", IsForeignKey=true, DeleteOnNull=true)]
		public POS_Device POS_Device
		{
			get
			{
				return this._POS_Device.Entity;
			}
			set
			{
				POS_Device previousValue = this._POS_Device.Entity;
				// The second test lets the first assignment through even when it equals the
				// unloaded default, so the reference is then marked as assigned.
				if (((previousValue != value) 
							|| (this._POS_Device.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old device is detached, both here and in its collection, before the
						// new one is attached.
						this._POS_Device.Entity = null;
						previousValue.POS_OperatorLog.Remove(this);
					}
					this._POS_Device.Entity = value;
					if ((value != null))
					{
						value.POS_OperatorLog.Add(this);
						// Writes the field directly, bypassing DevID's guard: assigning a device
						// whose ID is 7 sets DevID to 7 and raises only the POS_Device
						// notification.
						this._DevID = value.ID;
					}
					else
					{
						// Removing the device leaves DevID at 0.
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
