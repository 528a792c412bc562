/*
 * Maps one row of the UPRS.RouteSheet table for LINQ to SQL, with a database-generated key,
 * document fields and audit columns. Each setter compares with its field and, only on a
 * difference, raises PropertyChanging, writes, then raises PropertyChanged, giving a DataContext
 * what it needs to track edits. No associations are declared here, and no setter validates values
 * beyond that equality test.
 */
namespace ElbeRel.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="UPRS.RouteSheet")]
	public class UPRS_RouteSheet : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One empty-named arguments object shared by every PropertyChanging raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private short _DocType;
		
		private int _DocNo;
		
		private System.DateTime _RegDate;
		
		private short _ForkLiftQual;
		
		private System.Nullable<int> _DocCreateUID;
		
		private System.Nullable<int> _DocModUID;
		
		private System.DateTime _DocModTime;

		public UPRS_RouteSheet()
		{
		}

		/// <summary>
		/// Assigned by the database on insert and copied back by AutoSync.OnInsert; reads 0 before
		/// submit.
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
		/// The default DateTime lies below the SQL DateTime range, so RegDate must be set before a
		/// new row is inserted.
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
		/// A NOT NULL SmallInt with no range check here; an unset value is stored as 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForkLiftQual", DbType="SmallInt NOT NULL")]
		public short ForkLiftQual
		{
			get
			{
				return this._ForkLiftQual;
			}
			set
			{
				if ((this._ForkLiftQual != value))
				{
					this.SendPropertyChanging();
					this._ForkLiftQual = value;
					this.SendPropertyChanged("ForkLiftQual");
				}
			}
		}

		/// <summary>
		/// Audit user columns are nullable and are not filled automatically by this class; null to
		/// null sends no events.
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
		/// Not refreshed when other properties change; callers set it, and it needs a value in the
		/// SQL DateTime range before insert.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can replace how the changing notice is raised; it fires before
		/// the field is written.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Fires after the write with the property's name, so listeners read the new value.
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
