/*
 * Coordinates a designer window, a UI helper and a solution configuration store. The constructor
 * subscribes to two helper events. Requests for a next action reach ProcessOnUserRequest, which
 * acts on the store for delete, open, save and new-solution requests and hands the rest back to
 * the helper. Completed actions reach OnActionCompletedByUser, which saves new solution details
 * and refreshes the window. The store is shared state that can be replaced, so the helper is
 * resynced after each replacement.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using NetHelper;

namespace Meltator
{
	/// <summary>
	/// ViewController holds the main view and pushes in model data at the appropriate time. It is also
	/// responsible for passing the services to the view
	/// </summary>
	public class SDesigner_Controller  : IDisposable 
	{
		#region Global Variables
		/// <summary>
		/// Set after the first disposeMe call so that the helper is disposed only once.
		/// </summary>
		private		bool						lb_disposed			= false				;
		private	SDesigner_UIHelper				lo_SDesigner_UIHelper 							;
		private SDesignerMain					lo_SDesignerMain								;
		private SDesigner_ConfigStore		lo_ConfigStore			= null				;

		public SDesigner_ConfigStore	ConfigStore			
		{
			get{ return lo_ConfigStore ;} 
			set{ lo_ConfigStore = value ;}
		}
		#endregion
		
		public SDesigner_Controller ( SDesignerMain _instance )
		{
			lo_SDesignerMain	= _instance										;
			lo_ConfigStore		= new SDesigner_ConfigStore	()	;
			lo_SDesigner_UIHelper= new SDesigner_UIHelper	( _instance )		;
			// From here on the helper's events call back into this controller, so the helper
			// drives the controller rather than the other way round.
			lo_SDesigner_UIHelper.UserRequestForNextAction	+= new ActionRequest ( ProcessOnUserRequest		)	;
			lo_SDesigner_UIHelper.OnActionCompletedByUser	+= new ActionRequest ( OnActionCompletedByUser	)	;
		}

		#region IDisposable interface impl

		public void Dispose()
		{
			disposeMe( true );
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// With _disposing false the members are left alone, but the flag is still set.
		/// </summary>
		private void disposeMe( bool _disposing )
		{
			//if already not called dispose than dispose my resoucres
			if( ! lb_disposed )
			{
				if( _disposing )
				{
					//Dispose all members of my class
					lo_SDesigner_UIHelper.Dispose()		;
					lo_SDesigner_UIHelper	= null		;
					lo_SDesignerMain		= null		;
				}
			}
			// set flag to indicate dispoal has been done.
			lb_disposed = true ;
		}
		#endregion
		/// <summary>
		/// events from UIHelper
		/// </summary>
		/// <param name="_nextActionRequested"></param>
		public void ProcessOnUserRequest ( ActionRequestType _nextActionRequested , object _sender , Hashtable _Data )
		{
			// do actions before UIHelper acts
			switch( _nextActionRequested )
			{
				case ActionRequestType.deleteDBServer	:
					// A null _Data skips the delete. The server identifier is the ToString of the
					// "data" entry, so a missing key gives null and throws.
					if( _Data != null )
						ConfigStore.DeleteServerFromSolution ( ServerType.DBServer  , _Data["data"].ToString() ) ;		break ;
				case ActionRequestType.deleteWebServer	:
					if( _Data != null )
						ConfigStore.DeleteServerFromSolution ( ServerType.WebServer , _Data["data"].ToString() ) ;		break ;	
				case ActionRequestType.deleteAppServer	:
					if( _Data != null )
						ConfigStore.DeleteServerFromSolution ( ServerType.AppServer , _Data["data"].ToString() ) ;		break ;	
				case ActionRequestType.openSolution:
					if( _Data != null )
					{
						// Only a successful load notifies the window and resets the helper's view.
						// A null _Data instead lets the helper run its own open step.
						if( lo_ConfigStore.LoadSolution( _Data ) )
						{
							lo_SDesignerMain.OnSulutionLaunched() ;
							lo_SDesigner_UIHelper.SetDefaultView( true ) ;
						}
					}
					else
					{	// user is trying to open
						lo_SDesigner_UIHelper.ProcessOnUserRequest( _nextActionRequested , _sender , _Data ) ;
					}
					break ;
				case ActionRequestType.saveSolution	:
					// Passing null to UpdateSolutionDataTables updates without new details, and
					// the save runs only if that returns true.
					if( lo_ConfigStore.UpdateSolutionDataTables( null ) )
					{
						lo_ConfigStore.SaveSolution() ;
					}
					break ;	
				case ActionRequestType.takeNewSolutionDetails:
					// A fresh store replaces the current one, and the helper is resynced with it
					// before it collects the new details.
					lo_ConfigStore	= new SDesigner_ConfigStore	() ;
					lo_SDesigner_UIHelper.SyncUIwithSolutionData( lo_ConfigStore ) ;
					lo_SDesigner_UIHelper.ProcessOnUserRequest( _nextActionRequested , _sender , _Data ) ;
					break ;
				default:
					lo_SDesigner_UIHelper.ProcessOnUserRequest( _nextActionRequested , _sender , _Data ) ;
					break ;
			}
	   }
		/// <summary>
		/// events from UIHelper
		/// </summary>
		/// <param name="_ActionCompletedByUser"></param>
		public void OnActionCompletedByUser ( ActionRequestType _ActionCompletedByUser , object _sender , Hashtable _Data )
		{
			// Any exception in the handling below is logged here and not rethrown.
			try
			{
				switch( _ActionCompletedByUser )
				{
					case ActionRequestType.takeNewSolutionDetails:
						// The cast assumes a SolutionInfoDataTable under "data". Any other value
						// throws and lands in the catch.
						SolutionData.SolutionInfoDataTable myInfo	= (SolutionData.SolutionInfoDataTable)_Data["data"] ;
						if( lo_ConfigStore.UpdateSolutionDataTables( myInfo ) )
						{									
							if( lo_ConfigStore.SaveSolution() )
							{
								lo_SDesignerMain.OnSulutionLaunched() ;
								lo_SDesigner_UIHelper.SyncUIwithSolutionData( lo_ConfigStore ) ;
								// Right after the new solution is saved, the helper is sent on to
								// adding a web server.
								lo_SDesigner_UIHelper.ProcessOnUserRequest( ActionRequestType.addWebServer	, null , null ) ;
								// update recent list on mainFrm
								lo_SDesignerMain.RefreshRecentFilesList() ;
							}
						}
						break;
				}
			}
			catch( Exception ex )
			{
				ZHelperRoutines.LogError( this.ToString() + ".OnActionCompletedByUser" , ex ) ;
			}
		}
		// do the following if solutionbasic changes then save the data
		private void SolutionBasicInfoUpdatebyUser()
		{
			// Builds a table with one new, accepted row. The results of the update and the save
			// are ignored here, unlike in the handlers above.
			SolutionData.SolutionInfoDataTable myInfo	= new SolutionData.SolutionInfoDataTable() ;
			SolutionData.SolutionInfoRow myInfoRow	= myInfo.NewSolutionInfoRow() ;
			myInfo.Rows.Add( myInfoRow ) ;
			myInfoRow.AcceptChanges() ;
			lo_ConfigStore.UpdateSolutionDataTables( myInfo ) ;
			lo_ConfigStore.SaveSolution() ;
		}
	}
}
