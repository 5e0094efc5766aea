/*
 * Sets up the output folders for pictures and galleries and carries the current participant and
 * split directory. When Shared.Split is on, it also makes "12" and "24" subfolders under each
 * root. The static helpers forward status text and control changes to the main window by calling
 * Invoke with delegates held on that window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ExifMetadata;

namespace PhotoMarathon
{
	class PhotoMarathon
	{
		/// <summary>
		/// Must be assigned before any static helper is called; each helper dereferences it.
		/// </summary>
		public static MainWindow mw;
		
		private Participant _participant;
		
		public Participant Participant
		{
			get { return _participant; }
			set { _participant = value; }
		}
		
		private string _splitDir;
		
		public string SplitDir
		{
			get { return _splitDir; }
			set { _splitDir = value; }
		}
		
		public PhotoMarathon()
		{	
			if (!Directory.Exists(Shared.ConfigPicturesPath("")))
				Directory.CreateDirectory(Shared.ConfigPicturesPath(""));
			
			if (!Directory.Exists(Shared.ConfigGalleriesPath("")))
				Directory.CreateDirectory(Shared.ConfigGalleriesPath(""));
			
			// Each existence check comes before creation, so constructing this again on existing
			// folders creates nothing new.
			if (Shared.Split)
			{
				if (!Directory.Exists(Shared.ConfigPicturesPath("") + "/12"))
		        	Directory.CreateDirectory(Shared.ConfigPicturesPath("") + "/12");
				
				if (!Directory.Exists(Shared.ConfigPicturesPath("") + "/24"))
		        	Directory.CreateDirectory(Shared.ConfigPicturesPath("") + "/24");
		        
		        if (!Directory.Exists(Shared.ConfigGalleriesPath("") + "/12"))
		        	Directory.CreateDirectory(Shared.ConfigGalleriesPath("") + "/12");
				
				if (!Directory.Exists(Shared.ConfigGalleriesPath("") + "/24"))
		        	Directory.CreateDirectory(Shared.ConfigGalleriesPath("") + "/24");
			}
		     
		    // Without splitting, the split directory is reset to empty.
		    if (!Shared.Split)
		    	this.SplitDir = string.Empty; 
		}
		
		/// <summary>
		/// Invoke runs the delegate on the window's UI thread and blocks the caller until it
		/// completes.
		/// </summary>
		public static void WriteStatus(string statusTekst, System.Drawing.Color textcolor)
		{
			mw.Invoke(mw.m_DelegateAdd2TextBox, statusTekst, textcolor);
		}
		
		public static void ChangeStartButtonStatus(bool status)
		{
			mw.Invoke(mw.m_DelegateChgStartBut, status);
		}
		
		public static void ChangeParticipantTextbox(bool status)
		{
			mw.Invoke(mw.m_DelegateChgPartTextbox, status);
		}
		
		public static void ChangeDateTime(bool status)
		{
			mw.Invoke(mw.m_DelegateChgDateTime, status);
		}
		
		public static void ChgLoading(int more)
		{
			mw.Invoke(mw.m_DelegateChgLoading, more);
		}
		
		public static void ResetParticipant()
		{
			mw.Invoke(mw.m_DelegateResetParticipant);
		}
	}
}
