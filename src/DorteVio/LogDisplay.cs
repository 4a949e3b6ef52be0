/*
 * Works on the semicolon-separated DorteVio.csv log in the settings folder. Load rebuilds the list
 * view from it, with the first field as the row text and the rest as subitems. The exports hand
 * either the CSV itself or a generated tmpHtml.html table to Process.Start. EraseLog deletes the
 * log and reloads, which leaves the view empty.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Diagnostics;

namespace DorteVio
{
	/// <summary>
	/// Shows DorteVio.csv, one semicolon-separated record per line, in the list view.
	/// </summary>
	public class LogDisplay
	{
		BZ				bz;
		ListView		listView;
		
		//----------
		public LogDisplay( BZ bz, ListView listView )
		{
			this.bz		= bz;
			this.listView = listView;
		}
		
		//---------
		public void Load()
		{
			StreamReader	sr;
			string			aLine;
			ListViewItem	item;
			string			[] record;
			int				i;
			
			// The list is cleared before the file is opened, so a missing or unreadable log just
			// leaves it empty.
			listView.Items.Clear(); // Reset existing items
			try {
				sr = new StreamReader( bz.utils.FullPath( bz.mySettingsDir, "DorteVio.csv") );
			} catch {
				return;
			}
			listView.BeginUpdate();
			// Peek returns -1 at the end of the stream, which ends the loop.
			while (sr.Peek() >= 0)
			{
				aLine = sr.ReadLine();
				if (aLine != "")
				{
					item = new ListViewItem("");
					// For example, "a;b;c" gives the row text "a" and the subitems "b" and "c".
					// There is no quoting, so a semicolon inside a field splits it.
					record = aLine.Split( ';' );
					item.Text = record[0];
					for( i=1; i < record.Count(); i++)
						item.SubItems.Add( record[i]);
					listView.Items.Add( item );
				}
			}
			listView.EndUpdate();
			sr.Close();
		}
		
		//---------
		public bool ExportToExcel()
		{
			System.Diagnostics.Process	proc;
			
			if (!File.Exists( bz.utils.FullPath( bz.mySettingsDir, "DorteVio.csv" )))
				return false;
			
			// The file is opened through Process.Start; false is returned when Start yields null,
			// as when no new process is started.
			proc = System.Diagnostics.Process.Start( bz.utils.FullPath( bz.mySettingsDir, "DorteVio.csv" ));
			return (proc != null);
		} // end of ExportToExcel( )
		
		//---------
		public bool ExportToHtml()
		{
			StreamReader	sr = null;
			StreamWriter	sw;
			string			aLine;
			string			[] record;
			int				i;
			System.Diagnostics.Process	proc;
			
			try {
				sr = new StreamReader( bz.utils.FullPath( bz.mySettingsDir, "DorteVio.csv") );
				// If the writer cannot be created, the already open reader is closed before
				// returning false.
				sw = new StreamWriter( bz.utils.FullPath( bz.mySettingsDir, "tmpHtml.html") );
			} catch {
				if (sr != null)
					sr.Close();
				return false;
			}
			sw.WriteLine("<style>\n" +
			             ".c0 {font-size:8pt;font-family: Tahoma;vertical-align: top}\n" +
			             ".c1 {font-size:8pt;font-family: MS Sans Serif;vertical-align: top}\n" +
			             "</style>\n" +
			             "<table border=\"1\" cellspacing=\"0\" cellpadding=\"0\"  width=\"100%\">" +
			             "\n");
			sw.WriteLine( "<tr>");
			// Header cells start at column 1, matching the rows, which skip record[0]; the
			// headings come from the list view, not from the file.
			for( i=1; i< listView.Columns.Count; i++)
				sw.WriteLine( "<td class=\"c0\" nowrap>" + listView.Columns[i].Text +"</td>");
			sw.WriteLine( "</tr>");
			while (sr.Peek() >= 0)
			{
				aLine = sr.ReadLine();
				if (aLine != "")
				{
					sw.WriteLine( "<tr>");
					record = aLine.Split( ';' );
					for( i=1; i < record.Count(); i++)
						sw.WriteLine( "<td class=\"c0\" nowrap>" + record[i] +"</td>");
					sw.WriteLine( "</tr>");
				}
			}
			sw.WriteLine( "</table>");
			sw.Close();
			sr.Close();
			
			// Each export rewrites tmpHtml.html in full, since the StreamWriter above overwrites
			// the file.
			proc = Process.Start( bz.utils.FullPath( bz.mySettingsDir, "tmpHtml.html") );
			return (proc != null);
		} // end of ExportToHtml( )
		
		//----------
		public bool EraseLog()
		{
			// File.Delete does not throw for a missing file, so erasing an absent log returns
			// true. A file that cannot be deleted, for example because it is locked, throws to the
			// caller.
			File.Delete( bz.utils.FullPath( bz.mySettingsDir, "DorteVio.csv" ));
			if (!File.Exists( bz.utils.FullPath( bz.mySettingsDir, "DorteVio.csv" )))
			{
				Load();
				return true;
			} else
				return false;
		} // end of EraseLog()
		
	} // end of class LogDisplay
}
