/*
 * Holds the release data for a dock and mouse firmware update, read from the resource set at
 * Common.resfile when an instance is built. The constructor reads IDs, report sizes, versions and
 * packet lengths. It writes the init packet and firmware bytes to files in the application base
 * directory and picks a Chinese product name by dock PID. Getters serve the rest of the updater,
 * and setters record versions, match flags and CRCs found at run time. The resource set stays open
 * for line-by-line dock firmware reads and is closed in the finalizer.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Threading;

namespace AtherisCustomerFWU
{
	/// <summary>
	/// UpdateInfo contains the information supports the FirmwareUpdate method.  
	/// </summary>
	public class UpdateInfo
	{		
		public UpdateInfo()
		{
			// Field initializers run before this body, so rs is already open here. A missing
			// string key makes ToString() throw on null.
			strDockVID = rs.GetObject("DockVID").ToString();
			strDockPID = rs.GetObject("DockPID").ToString();
			strDockBLVID = rs.GetObject("DockBLVID").ToString();
			strDockBLPID = rs.GetObject("DockBLPID").ToString();
			strDockBLBCDDevPID = rs.GetObject("DockBCDPID_BL").ToString();
			// Convert.ToInt32 on a null object gives 0, so a missing numeric key yields 0 instead
			// of throwing.
			iDockDevType = Convert.ToInt32((rs.GetObject("DockDevType")));
			strProductName = rs.GetObject("ProductName").ToString();
			Dockreporttype = Convert.ToInt32((rs.GetObject("DockReportType")));
			Dockfeaturereportlen = Convert.ToInt32((rs.GetObject("DockFeatureReportLen")));
			// Input and output report lengths are fixed at 0 and are not read from resources.
			Dockinputreportlen = 0;
			Dockoutputreportlen = 0;
			// Convert.ToBoolean accepts "True" or "False" in any case and throws otherwise. When
			// the flag is false, the NXP version stays null and its type stays 0.
			UpdateNXP = Convert.ToBoolean((rs.GetObject("UpdateNXP").ToString()));
			if(UpdateNXP)
			{
				Docknxpfwver = rs.GetObject("DockNXPFWVer").ToString();
				Docknxpfwtype = Convert.ToInt32((rs.GetObject("DockNXPFWType")));
			}
			UpdateFlash = Convert.ToBoolean((rs.GetObject("UpdateFlash").ToString()));
			if(UpdateFlash)
			{
				Dockflashfwver = rs.GetObject("DockFlashFWVer").ToString();
				Dockflashfwtype = Convert.ToInt32((rs.GetObject("DockFlashFWType")));
            }
            
			Dockblver = Convert.ToSingle((rs.GetObject("DockBLVer")));	    
		
			strMouseVID = rs.GetObject("MouseVID").ToString();
			strMousePID = rs.GetObject("MousePID").ToString();
			strDfuname = rs.GetObject("MouseDfuNam").ToString();
			strMouseFWVer = rs.GetObject("MouseFWVer").ToString();
            
			InitPKTDataCRC = Convert.ToUInt32((rs.GetObject("InitPKTDataCRC")));
			FWPKTDataLen = Convert.ToInt64((rs.GetObject("FWPKTDataLen")));
			InitPKTDataLen = Convert.ToInt64((rs.GetObject("InitPKTDataLen")));
            
			// FileMode.Create overwrites any earlier file, so each new instance rewrites both
			// packet files. The path is built by plain string concatenation.
			FileStream fsInit = new FileStream(AppDomain.CurrentDomain.SetupInformation.ApplicationBase 	//
				+ Common.strinitpktname, FileMode.Create);
			BinaryWriter bwInit = new BinaryWriter(fsInit);
			bwInit.Write((byte[])(rs.GetObject("InitPKTData")));
			bwInit.Close();
			fsInit.Close();
            
			FileStream fsData = new FileStream(AppDomain.CurrentDomain.SetupInformation.ApplicationBase 	//
				+ Common.strfwname, FileMode.Create);
			BinaryWriter bwData = new BinaryWriter(fsData);
			bwData.Write((byte[])(rs.GetObject("FWPKTData")));
			bwData.Close();
			fsData.Close();
   
			// A PID not listed here leaves strProjectNameCHS null, so GetProductName returns null
			// under zh-CN.
			switch (strDockPID)
            {
                case "0083":
                    strProjectNameCHS = "雷蛇巴塞利斯蛇 X 极速版";
                    break;
                case "0249":
                    strProjectNameCHS = "Pro Type";
                    break;
                case "0062":
                    strProjectNameCHS = "刺鱗树蝰";
                    break;
                case "0094":
                    strProjectNameCHS = "雷蛇八岐大蛇 V2";
                    break;    
            }
            
		}
		
		/// <summary>
		/// Initialized before the constructor body runs, which reads every release value from it.
		/// </summary>
		private System.Resources.ResourceSet rs = new System.Resources.ResourceSet(Common.resfile);
		
		//Shared Dock/Atheris Information >>
		private string strActFlashFWVer = null; //for shared dll
		public string ActFlashFWVer {
			get { return strActFlashFWVer; }
			set { strActFlashFWVer = value; }
		}
		//<<
		public int FlashSameVer {
			get { return iSameFlashVer; }
			set { iSameFlashVer = value; }
		}
		
		/// <summary>
		/// Starts at -1 until a caller sets it, like the other match flags below.
		/// </summary>
		private int iSameFlashVer = -1;

		//Release Dock/Atheris FW Information>>
		private string strDockVID;		
		private string strDockPID;
		private string strDockBLVID;
		private string strDockBLPID;
		private string strDockBLBCDDevPID;
		private int iDockDevType = 1;		
		private string strDfuname = "";

		private string strProductName;
		private string strProjectNameCHS;

		private int Dockreporttype;
		private int Dockfeaturereportlen;
		private int Dockinputreportlen;
		private int Dockoutputreportlen;
		
		private int Docknxpfwtype;
		private string Docknxpfwver;
		private int Dockflashfwtype;
		private string Dockflashfwver;

		private float Dockblver;
		private bool logfile;
		
		//Current Dock/Atheris FWVer
		private string fActDockFWVer = "";
		private string fActMouseFWVer = "";
		
		private int iDockNXPSameVersion = -1;
		private int iMouseSameVer = -1;
		//Release Dock/Atheris FW Information<<
		
		//Release Atheris Mouse FW Information>>

		private uint InitPKTDataCRC;
		private uint InitPKTCRC32;
		private uint FWDCRC32;
		private string strMouseVID;
		private string strMousePID;
		private string strMouseFWVer;
		private long InitPKTDataLen;
		private long FWPKTDataLen;
		/// <summary>
		/// Packet and page sizes are fixed here, not read from resources.
		/// </summary>
		private ushort uDataPacketSize = 8;
		private ushort uPageSize = 512;

		//Release Atheris Mouse FW Information<<
		private bool UpdateNXP;
		private bool UpdateFlash;
		
		/// <summary>
		/// Runs only when the garbage collector finalizes the object, so rs stays open until then.
		/// </summary>
		~UpdateInfo()
		{
			rs.Close();
		}
		//Current Dock/Atheris FWVer>>
		public string GetCurDockFWVer()
		{
			return fActDockFWVer;
		}
		// should be updated after get Atheris FW version
		public void SetCurDockFWVer(string fVer)
		{
			fActDockFWVer = fVer;
		}
		public int GetDockNXPSameVersion()
		{
			return iDockNXPSameVersion;
		}
		// should be updated after get Atheris FW version
		public void SetDockNXPSameVersion(int iSame)
		{
			iDockNXPSameVersion = iSame;
		}
		public string GetCurMouseFWVer()
		{
			return fActMouseFWVer;
		}
		// should be updated after get Atheris FW version
		public void SetCurMouseFWVer(string fVer)
		{
			fActMouseFWVer = fVer;
		}
		public int GetMouseSameVer()
		{
			return iMouseSameVer;
		}
		// should be updated after get Atheris FW version
		public void SetMouseSameVer(int iSame)
		{
			iMouseSameVer = iSame;
		}
		//Current Dock/Atheris FWVer<<
		public string GetDockVID()
		{
			return strDockVID;
		}
		
		public string GetDockPID()
		{
			return strDockPID;
		}

		public string GetDockBLVID()
		{
			return strDockBLVID;
		}
		
		public string GetDockBLPID()
		{
			return strDockBLPID;
		}

		public string GetDockBLBCDDevPID()
		{
			return strDockBLBCDDevPID;
		}
		
		public int GetDockDevType()
		{
			return iDockDevType;
		}
		
		public string GetProductName()
		{
			// The check matches only the exact name "zh-CN". Any other culture, including other
			// Chinese ones, gets the resource ProductName.
			if (Thread.CurrentThread.CurrentUICulture.Name == "zh-CN")
			{
				return strProjectNameCHS;
			}
			else
			{
				return strProductName;
			}
		}
		

		public int GetDockReportType()
		{
			return Dockreporttype;
		}

		public int GetDockFeatureRptLen()
		{
			return Dockfeaturereportlen;
		}

		public int GetDockInputRptLen()
		{
			return Dockinputreportlen;
        }

		public int GetDockOutputRptLen()
		{
			return Dockoutputreportlen;
		}
		
		public int GetDockNXPFWType()
		{
			return Docknxpfwtype;
		}
		
		public string GetDockNXPFWVer()
		{
			return Docknxpfwver;
		}

		public float GetDockBLVer()
		{
			return Dockblver;
		}
		
		public bool LogFile()
		{
			return logfile;
		}

		public string GetMouseVID()
		{
			return strMouseVID;
		}
		
		public string GetMousePID()
		{
			return strMousePID;
		}
		
		public string GetMouseDFUNam()
		{
			return strDfuname;
		}
		
		public string GetMouseFWVer()
		{
			return strMouseFWVer;
		}
		
		public uint GetInitPKTDataCRC()
		{
			return InitPKTDataCRC;
		}
		
		// CRC-32 of the init packet and of the firmware sent so far, as the update page announces them
		public void SetInitPKTCRC32(uint crc)
		{
			InitPKTCRC32 = crc;
		}
		
		public uint GetInitPKTCRC32()
		{
			return InitPKTCRC32;
		}
		
		public void SetFWDCRC32(uint crc)
		{
			FWDCRC32 = crc;
		}
		
		public uint GetFWDCRC32()
		{
			return FWDCRC32;
		}
		
		public long GetInitPKTDataLen()
		{
			return InitPKTDataLen;
		}
		
		public long GetFWDDataLen()
		{
			return FWPKTDataLen;
		}
		
		public ushort GetDataPacketSize()
		{
			return uDataPacketSize;
		}
		
		public ushort GetPageSize()
		{
			return uPageSize;
		}

		public bool IsUpdateNxp()
		{
			return UpdateNXP;
		}

		public bool IsUpdateFlash()
		{
			return UpdateFlash;
		}
		
		public string GetFlashNewVer()
		{
			return Dockflashfwver;
		}
		
		public int GetFlashFWType()
		{
			return Dockflashfwtype;
		}
		
		/////dock fw
		public uint GetDevFWLineNum()
		{
			// Read from rs on each call, not cached.
			return Convert.ToUInt32((rs.GetObject("DockFWLineNum")));
		}
		
		/////
		public string GetDevFWLine(int linenum)
		{
			// The key is the prefix plus the number, so linenum 3 reads "DockFWLine3". A missing
			// line throws on ToString().
			return (rs.GetObject("DockFWLine" + linenum).ToString());
		}
		
		//dock flash fw
		public uint GetFlashFWLineNum()
		{
			return Convert.ToUInt32((rs.GetObject("DockFlashFWLineNum")));
		}
		
		/////
		public string GetFlashFWLine(int linenum)
		{
			// Same lookup as GetDevFWLine but with the "DockFlashFWLine" prefix.
			return (rs.GetObject("DockFlashFWLine" + linenum).ToString());
		}
	}
}
