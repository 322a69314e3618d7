/*
 * Declares the enums shared by the updater: command codes and their results, the steps of a
 * command exchange, the transfer steps and the wizard page indexes.
 */
using System.Windows.Forms;


namespace AtherisCustomerFWU
{
	public enum FWCMD
	{
		NULL = 0x00,
		GET_FWVER = 0x01,
        ENTER_BL  = 0x02        
	}
	
	public enum FWCMDStatus
	{
		/// <summary>
		/// NULL is -1 so it stays apart from NEW_CMD at 0, which starts the run of results counting
		/// up.
		/// </summary>
		NULL = -1,
		NEW_CMD = 0,
		CMD_BUSY,
		CMD_SUCCESS,
		CMD_FAIL,
		CMD_NORESPONSE,
		CMD_NOTSUPPORT,
		CMD_PROFILENOTSUPPORT,
		CMD_TARGETIDNOTSUPPORT
	}
	
	public enum FWCMDStep
	{
		NULL = 0x00,
		GET_STATUS = 0x01,
		GET_DATA = 0x02
	}
	
	/// <summary>
	/// Step of the DFU transfer that the next control notification answers.
	/// </summary>
	public enum eState
	{
		STATE_SEL_INITPKT,
		STATE_CREATE_INITPKT,
		STATE_SEL_FWDATA,
		STATE_CREATE_FWDATA
	}
	
	public enum PageIndex
	{
		WelcomePage = 0,
		DongleUpdate = 1,
		ConectAtherisMS = 2,	
		AddDfuMS = 3,  
		MouseUpdate = 4,
		FormSummary = 5,
		ConectDFUMS = 6,
		RemoveDFUMS = 7,
		Close = 8
	}
}
