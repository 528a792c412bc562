namespace ElbeRel.Model {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="VDRS")]
	public class UPRSDataContext : System.Data.Linq.DataContext
	{
		public System.DateTime GetDate()
		{
			return this.ExecuteQuery<DateTime>("SELECT GETDATE()").First();
		}

		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public UPRSDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public UPRSDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		public UPRSDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public UPRSDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public System.Data.Linq.Table<POS_Alerts> POS_Alerts
		{
			get
			{
				return this.GetTable<POS_Alerts>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_AppSettings> UPRS_AppSettings
		{
			get
			{
				return this.GetTable<UPRS_AppSettings>();
			}
		}
		
		public System.Data.Linq.Table<POS_Device> POS_Device
		{
			get
			{
				return this.GetTable<POS_Device>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_DocDefinition> UPRS_DocDefinition
		{
			get
			{
				return this.GetTable<UPRS_DocDefinition>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_DocReservedNumber> UPRS_DocReservedNumber
		{
			get
			{
				return this.GetTable<UPRS_DocReservedNumber>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_DocSession> UPRS_DocSession
		{
			get
			{
				return this.GetTable<UPRS_DocSession>();
			}
		}
		
		public System.Data.Linq.Table<POS_Events> POS_Events
		{
			get
			{
				return this.GetTable<POS_Events>();
			}
		}
		
		public System.Data.Linq.Table<POS_OperatorLog> POS_OperatorLog
		{
			get
			{
				return this.GetTable<POS_OperatorLog>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_OtherVisit> UPRS_OtherVisit
		{
			get
			{
				return this.GetTable<UPRS_OtherVisit>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_RetPackageTransport> UPRS_RetPackageTransport
		{
			get
			{
				return this.GetTable<UPRS_RetPackageTransport>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_RouteSheet> UPRS_RouteSheet
		{
			get
			{
				return this.GetTable<UPRS_RouteSheet>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_Shipping> UPRS_Shipping
		{
			get
			{
				return this.GetTable<UPRS_Shipping>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_ShippingMarketNo> UPRS_ShippingMarketNo
		{
			get
			{
				return this.GetTable<UPRS_ShippingMarketNo>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_ShippingNotice> UPRS_ShippingNotice
		{
			get
			{
				return this.GetTable<UPRS_ShippingNotice>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_ShippingSealNo> UPRS_ShippingSealNo
		{
			get
			{
				return this.GetTable<UPRS_ShippingSealNo>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_Supply> UPRS_Supply
		{
			get
			{
				return this.GetTable<UPRS_Supply>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_SupplyNElement> UPRS_SupplyNElement
		{
			get
			{
				return this.GetTable<UPRS_SupplyNElement>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_SupplyNotice> UPRS_SupplyNotice
		{
			get
			{
				return this.GetTable<UPRS_SupplyNotice>();
			}
		}
		
		public System.Data.Linq.Table<POS_TranAlerts> POS_TranAlerts
		{
			get
			{
				return this.GetTable<POS_TranAlerts>();
			}
		}
		
		public System.Data.Linq.Table<POS_TranItem> POS_TranItem
		{
			get
			{
				return this.GetTable<POS_TranItem>();
			}
		}
		
		public System.Data.Linq.Table<POS_Transaction> POS_Transaction
		{
			get
			{
				return this.GetTable<POS_Transaction>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_User> UPRS_User
		{
			get
			{
				return this.GetTable<UPRS_User>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_UserEvent> UPRS_UserEvent
		{
			get
			{
				return this.GetTable<UPRS_UserEvent>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_UserSession> UPRS_UserSession
		{
			get
			{
				return this.GetTable<UPRS_UserSession>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_Vehicle> UPRS_Vehicle
		{
			get
			{
				return this.GetTable<UPRS_Vehicle>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_VehicleHistory> UPRS_VehicleHistory
		{
			get
			{
				return this.GetTable<UPRS_VehicleHistory>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_VehiclesOnSite> UPRS_VehiclesOnSite
		{
			get
			{
				return this.GetTable<UPRS_VehiclesOnSite>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_VIPPerson> UPRS_VIPPerson
		{
			get
			{
				return this.GetTable<UPRS_VIPPerson>();
			}
		}
		
		public System.Data.Linq.Table<UPRS_VIPVehicle> UPRS_VIPVehicle
		{
			get
			{
				return this.GetTable<UPRS_VIPVehicle>();
			}
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.fn_diagramobjects", IsComposable=true)]
		[return: global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")]
		public System.Nullable<int> Fn_diagramobjects()
		{
			return ((System.Nullable<int>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())))).ReturnValue);
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_alterdiagram")]
		[return: global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")]
		public int Sp_alterdiagram([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(128)")] string diagramname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> owner_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> version, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarBinary(MAX)")] System.Data.Linq.Binary definition)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), diagramname, owner_id, version, definition);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_creatediagram")]
		[return: global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")]
		public int Sp_creatediagram([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(128)")] string diagramname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> owner_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> version, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarBinary(MAX)")] System.Data.Linq.Binary definition)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), diagramname, owner_id, version, definition);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_dropdiagram")]
		[return: global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")]
		public int Sp_dropdiagram([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(128)")] string diagramname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> owner_id)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), diagramname, owner_id);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_helpdiagramdefinition")]
		public ISingleResult<Sp_helpdiagramdefinitionResult> Sp_helpdiagramdefinition([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(128)")] string diagramname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> owner_id)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), diagramname, owner_id);
			return ((ISingleResult<Sp_helpdiagramdefinitionResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_helpdiagrams")]
		public ISingleResult<Sp_helpdiagramsResult> Sp_helpdiagrams([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(128)")] string diagramname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> owner_id)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), diagramname, owner_id);
			return ((ISingleResult<Sp_helpdiagramsResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_renamediagram")]
		[return: global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")]
		public int Sp_renamediagram([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(128)")] string diagramname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> owner_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(128)")] string new_diagramname)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), diagramname, owner_id, new_diagramname);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="POS.AddTranItem")]
		[return: global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")]
		public int POS_AddTranItem([global::System.Data.Linq.Mapping.ParameterAttribute(Name="TranID", DbType="Int")] System.Nullable<int> tranID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DevID", DbType="SmallInt")] System.Nullable<short> devID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Time", DbType="DateTime")] System.Nullable<System.DateTime> time, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Article", DbType="NVarChar(40)")] string article, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Quantity", DbType="Decimal(15,2)")] System.Nullable<decimal> quantity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Price", DbType="Decimal(15,2)")] System.Nullable<decimal> price, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Discount", DbType="Decimal(15,2)")] System.Nullable<decimal> discount)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), tranID, devID, time, article, quantity, price, discount);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="POS.CommitTransaction")]
		[return: global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")]
		public int POS_CommitTransaction([global::System.Data.Linq.Mapping.ParameterAttribute(Name="TranID", DbType="Int")] System.Nullable<int> tranID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DevID", DbType="SmallInt")] System.Nullable<short> devID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Description", DbType="NVarChar(80)")] string description, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Total", DbType="Decimal(15,2)")] System.Nullable<decimal> total, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Payment", DbType="Decimal(15,2)")] System.Nullable<decimal> payment, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Discount", DbType="Decimal(15,2)")] System.Nullable<decimal> discount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Time", DbType="DateTime")] System.Nullable<System.DateTime> time)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), tranID, devID, description, total, payment, discount, time);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="POS.NewTransaction")]
		[return: global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")]
		public int POS_NewTransaction([global::System.Data.Linq.Mapping.ParameterAttribute(Name="MAC", DbType="Char(17)")] string mAC, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Time", DbType="DateTime")] System.Nullable<System.DateTime> time, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Description", DbType="NVarChar(80)")] string description, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TranID", DbType="Int")] ref System.Nullable<int> tranID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DevID", DbType="SmallInt")] ref System.Nullable<short> devID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), mAC, time, description, tranID, devID);
			tranID = ((System.Nullable<int>)(result.GetParameterValue(3)));
			devID = ((System.Nullable<short>)(result.GetParameterValue(4)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="POS.RegisterPOSDevice")]
		[return: global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")]
		public int POS_RegisterPOSDevice([global::System.Data.Linq.Mapping.ParameterAttribute(Name="DevMac", DbType="Char(17)")] string devMac, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DevName", DbType="NVarChar(64)")] string devName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DevType", DbType="NVarChar(16)")] string devType)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), devMac, devName, devType);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="UPRS.CreateNextDocNumber")]
		[return: global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")]
		public int UPRS_CreateNextDocNumber([global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocType", DbType="SmallInt")] System.Nullable<short> docType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SessionID", DbType="Int")] System.Nullable<int> sessionID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocNo", DbType="Int")] ref System.Nullable<int> docNo)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), docType, sessionID, docNo);
			docNo = ((System.Nullable<int>)(result.GetParameterValue(2)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="UPRS.DocGetSymbol", IsComposable=true)]
		[return: global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(16)")]
		public string UPRS_DocGetSymbol([global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocType", DbType="Int")] System.Nullable<int> docType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocNo", DbType="Int")] System.Nullable<int> docNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocDate", DbType="DateTime")] System.Nullable<System.DateTime> docDate)
		{
			return ((string)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), docType, docNo, docDate).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="UPRS.GetLevenshtein", IsComposable=true)]
		[return: global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")]
		public System.Nullable<int> UPRS_GetLevenshtein([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(32)")] string string1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(32)")] string string2)
		{
			return ((System.Nullable<int>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), string1, string2).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="UPRS.ImportShipping")]
		[return: global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")]
		public int UPRS_ImportShipping([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ShipNo", DbType="BigInt")] System.Nullable<long> shipNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DateFrom", DbType="DateTime")] System.Nullable<System.DateTime> dateFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DateTo", DbType="DateTime")] System.Nullable<System.DateTime> dateTo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Driver", DbType="NVarChar(64)")] string driver, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="LicPlate", DbType="Char(8)")] string licPlate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Shipper", DbType="NVarChar(128)")] string shipper)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), shipNo, dateFrom, dateTo, driver, licPlate, shipper);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="UPRS.ImportSupply")]
		[return: global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")]
		public int UPRS_ImportSupply([global::System.Data.Linq.Mapping.ParameterAttribute(Name="OrderNo", DbType="BigInt")] System.Nullable<long> orderNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DateFrom", DbType="DateTime")] System.Nullable<System.DateTime> dateFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DateTo", DbType="DateTime")] System.Nullable<System.DateTime> dateTo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Supplier", DbType="NVarChar(128)")] string supplier)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), orderNo, dateFrom, dateTo, supplier);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="UPRS.SupplyAction")]
		[return: global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")]
		public int UPRS_SupplyAction([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> supplyID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(8)")] string licPlate)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), supplyID, licPlate);
			return ((int)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
