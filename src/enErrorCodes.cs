namespace Obrefen.UAT.BusinessObjects
{
	/// <summary>
	/// Whenever an error occurs in a UAT method, the caller should check for 
	/// return code and if return code is not equal to READY, then the function has aborted.
	/// No errors other than the ones defined below will be sent to the calling application.
	/// Any unexpected exceptions/errors will be caught by the UAT methods and a corresponding
	/// error code will be sent to the Calling application.
	/// </summary>
	 public enum enErrorCodes
	{
		/// <summary>
		/// Method returned successfully.
		/// </summary>
		READY,
		
		/// <summary>
		/// Failure in Creating the Remoting Service.
		/// </summary>
		REMOTING_SERVICE_FAILED,

		/// <summary>
		/// Failure in Creating the UAT Connection.
		/// </summary>
		UAT_CONNECTION_FAILED,

		/// <summary>
		/// Discovery Failed, maybe because of a Network failure.
		/// </summary>
		DISCOVERY_FAILED,

		/// <summary>
		/// Database is locked by another process.
		/// </summary>
		DATABASE_LOCKED,

		/// <summary>
		/// Invalid server config.
		/// </summary>
		INVALID_SERVER_CONFIG,

		/// <summary>
		/// Invalid client config.
		/// </summary>
		INVALID_CLIENT_CONFIG,
	
		/// <summary>
		/// Failed to lock the Database.
		/// </summary>
		DATABASE_LOCK_FAILED,

		/// <summary>
		/// Invalid Database.
		/// </summary>
		INVALID_DATABASE,

		/// <summary>
		/// Specified group already exists.
		/// </summary>
		GROUP_EXISTS,

		/// <summary>
		/// Failed to add Printers to group.
		/// </summary>
		ADD_PRN_TO_GROUP_FAILED,

		/// <summary>
		/// Failed to add Users to group.
		/// </summary>
		ADD_USR_TO_GROUP_FAILED,

		/// <summary>
		/// Failed to delete printers.
		/// NOTE: This error code has 2 different meanings:
		/// (a)Rowno 8521 states that this code means the printer deletion failed
		/// (b)Rownos 8521 also states that the application can end up getting this error code 
		/// while trying to delete a group if any error occurs while deleting
		/// printers/users.
		/// </summary>
		DELETE_PRINTER_FAILED,

		/// <summary>
		/// Failed to delete users.
		/// </summary>
		DELETE_USER_FAILED,

		/// <summary>
		/// Failed to rename Group.
		/// </summary>
		RENAME_GROUP_FAILED,

		/// <summary>
		/// Failed to Delete Group.
		/// </summary>
		DELETE_GROUP_FAILED,

		/// <summary>
		/// Failed to download job data.
		/// </summary>
		JOB_DOWNLOAD_FAILED,

		/// <summary>
		/// No Supplies Cost found in the database.
		/// </summary>
		NO_SUPPLIES_COST_IN_DB,

		/// <summary>
		/// No Supplies Cost found in the Web.
		/// </summary>
		NO_SUPPLIES_COST_IN_WEB,

		/// <summary>
		/// Failed to download Supplies Cost.
		/// </summary>
		SUPP_COST_DOWNLOAD_FAILED,

		/// <summary>
		/// The specified view already exists.
		/// </summary>
		VIEW_EXISTS,

		/// <summary>
		/// The View with the specified ID does not exist.
		/// </summary>
		NO_VIEW,
  
		/// <summary>
		/// The Report Template with the specified ID does not exist.
		/// </summary>
		NO_REPORT_TEMPLATE,
  
		/// <summary>
		/// The Report Template already exists.
		/// </summary>
		REPORT_TEMPLATE_EXISTS,
  
		/// <summary>
		/// The Report with the specified ID does not exist.
		/// </summary>
		NO_REPORT,
  
		/// <summary>
		/// The Report already exists.
		/// </summary>
		REPORT_EXISTS,
  
		/// <summary>
		/// The Report Schedule with the specified ID does not exist.
		/// </summary>
		NO_REPORT_SCHEDULE,
  
		/// <summary>
		/// The Report Schedule already exists.
		/// </summary>
		REPORT_SCHEDULE_EXISTS,
  
		/// <summary>
		/// Not logged into the mail account.
		/// </summary>
		NOT_LOGGED_INTO_MAIL,
  
		/// <summary>
		/// Invalid mail account.
		/// </summary>
		INVALID_MAIL_ACCOUNT,
  
		/// <summary>
		/// The specified printer does not exist.
		/// </summary>
		NO_PRINTER,
	
		/// <summary>
		/// Import File Failed.
		/// </summary>
		IMPORT_FAILED,
	
		/// <summary>
		/// Serialization Failed.
		/// </summary>
		SERIALIZATION_FAILED,
  
		/// <summary>
		/// Cannot delete the specified group because the group 
		/// contains printer/user entries.
		/// </summary>
		PRINTERS_EXIST_IN_GROUP,
  
		/// <summary>
		/// Cannot delete the specified group because the group 
		/// contains printer/user entries.
		/// </summary>
		USERS_EXIST_IN_GROUP,

		/// <summary>
		/// Failed to move printer.
		/// </summary>
		MOVE_PRINTER_FAILED,

		/// <summary>
		/// Failed to move users.
		/// </summary>
		MOVE_USER_FAILED,
	
		/// <summary>
		/// File Does not exist.
		/// </summary>
		NO_FILE_EXISTS,

		/// <summary>
		/// Failed to update Supplies Cost.
		/// </summary>
		SUPP_COST_UPDATE_FAILED,
	
		/// <summary>
		/// Deserialization Failed.
		/// </summary>
		DESERIALIZATION_FAILED,

		/// <summary>
		/// Given UserID does not exists in database.
		/// </summary>
		NO_USER_GROUP,

		/// <summary>
		/// Given Printer ID does not exists in database.
		/// </summary>
		NO_PRINTER_GROUP,

		/// <summary>
		/// Default Group cannot be modified.
		/// </summary>
		CANNOT_MODIFY_DEFAULT_GROUP,

		/// <summary>
		/// Discovery already in progress.
		/// </summary>
		DISCOVERY_ALREADY_IN_PROGRESS,

		/// <summary>
		/// Database query returned error.
		/// </summary>
		DATABASE_QUERY_ERROR,

		/// <summary>
		/// Cannot generate Report.
		/// </summary>
		REPORT_GENERATION_FAILED,

		/// <summary>
		/// Cannot rename the default group.
		/// </summary>
		CANNOT_RENAME_DEFAULT_GROUP,

		/// <summary>
		/// Invalid parameter specified.
		/// </summary>
		INVALID_PARAMETER,

		/// <summary>
		/// Failed to save report.
		/// </summary>
		REPORT_SAVE_FAILED,

		/// <summary>
		/// Failed to print report.
		/// </summary>
		REPORT_PRINT_FAILED,

		/// <summary>
		/// Failed to mail report.
		/// </summary>
		REPORT_MAIL_FAILED,

		/// <summary>
		/// The report has no records to show.
		/// </summary>
		REPORT_NO_RECORDS,

		/// <summary>
		/// Scheduler configuration is invalid.
		/// </summary>
		INVALID_SCHEDULER_CONFIG,


		/// <summary>
		/// No image was found.
		/// </summary>
		NO_IMAGE,

		/// <summary>
		/// No Consumable Information.
		/// </summary>
		NO_CONSUMABLE_INFO,

		/// <summary>
		/// Cannot Update Discovery scheduler.
		/// </summary>
		CANNOT_UPDATE_DISCOVERY_SCHEDULE,

		/// <summary>
		/// Cannot Update Download scheduler.
		/// </summary>
		CANNOT_UPDATE_DOWNLOAD_SCHEDULE,

		/// <summary>
		/// Cannot Update Report scheduler.
		/// </summary>
		CANNOT_UPDATE_REPORT_SCHEDULE,


		/// <summary>
		/// Cannot Read Discovery scheduler.
		/// </summary>
		CANNOT_READ_DISCOVERY_SCHEDULE,

		/// <summary>
		/// Cannot Read Download scheduler.
		/// </summary>
		CANNOT_READ_DOWNLOAD_SCHEDULE,

		/// <summary>
		/// Cannot Read Report scheduler.
		/// </summary>
		CANNOT_READ_REPORT_SCHEDULE,

		
		/// <summary>
		/// Cannot remove a report because it is part of a report schedule.
		/// </summary>
		REPORT_IN_SCHEDULE,

		/// <summary>
		/// Cannot remove report template because it is part of a report.
		/// </summary>
		TEMPLATE_IN_REPORT,


		/// <summary>
		/// Cannot get backup database name.
		/// </summary>
		GET_BACKUP_DB_NAME_FAILED,

		/// <summary>
		/// Selected backup file not available.
		/// </summary>
		BACKUP_FILE_NOT_AVAILABLE,

		/// <summary>
		/// Cannot backup database.
		/// </summary>
		BACKUP_DB_FAILED,

		/// <summary>
		/// Backup database file must have .bak extension.
		/// </summary>
		INVALID_BACKUP_DB_FILE_NAME,

		/// <summary>
		/// UAT database not avaliable.
		/// </summary>
		UAT_DB_NOTAVAILABLE,

		/// <summary>
		/// Database restore failed.
		/// </summary>
		RESTORE_DB_FAILED,


		/// <summary>
		/// Cannot rename to an existing group.
		/// </summary>
		CANNOT_RENAME_GROUP_EXISTS,


		/// <summary>
		/// Cannot find Broadcast address.
		/// </summary>
		CANNOT_FIND_BCAST_ADDRESS,


		/// <summary>
		/// Corrupted Import data.
		/// </summary>
		CORRUPTED_IMPORT_DATA,

		/// <summary>
		/// Import failed, The UAT database file is corrupted.Can't modify file D:\UAT\App\cms.bak
		/// </summary>
		CORRUPTED_DATABASE,

		/// <summary>
		/// More than 100 results won’t be fetched
		/// </summary>
		REPORTS_ERROR_FILTER_LIMIT,


		/// <summary>
		/// Enable printer failed
		/// </summary>
		ENABLE_PRINTER_FAILED,

		/// <summary>
		/// No Report Templates in Composition window
		/// </summary>
		REPORT_TEMPLATES_DONT_EXIST,

		/// <summary>
		/// The report selected does not exist
		/// </summary>
		REPORT_DONT_EXIST,

		/// <summary>
		/// The scheduled report selected does not exist
		/// </summary>
		REPORT_SCHEDULE_DONT_EXIST,

		/// <summary>
		/// Unknown Error Occured.
		/// </summary>
		UNKNOWN_ERROR,

		/// <summary>
		/// Unsupported ModelName.
		/// </summary>
		UNSUPPORTED_MODELNAME,

		/// <summary>
		/// Mac Address Already Exists in Database.(Import wizard)
		/// </summary>
		MACADDRESS_ALREADY_EXISTS,

		/// <summary>
		/// No Records found in database with specified filters(Status tracking)
		/// </summary>
		STATUS_DOWNLOAD_NO_RECORDS

	}
} //end of namespace Obrefen.UAT.BusinessObjects
