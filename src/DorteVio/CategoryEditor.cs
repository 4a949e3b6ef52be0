/*
 * Binds a list box and Add, Remove and Edit buttons to one named Category element in
 * ClientDefs.xml. LoadXml must run first, through OnLoad, to set root and categoryNode; it fills
 * the list with the lowercased path of each child item. Each edit changes the XML, saves it, calls
 * bz.api.RefreshEngine and reloads the list. Paths are stored in upper case, shown in lower case
 * and matched case-insensitively on removal.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Keep_It_Safe.FormsNUCs;

namespace DorteVio
{
	public class CategoryEditor
	{
		BZ				bz;
		private string 	categoryName;
		private string	friendlyCategoryName;
		ListBox			listBox;
		string			xmlFileName;
		XmlDocument		doc;
		XmlNode			root;
		/// <summary>
		/// Set by LoadXml to the first Category whose name matches; it stays null until then, and
		/// AddItem creates it if none exists.
		/// </summary>
		XmlNode			categoryNode;

		public CategoryEditor( BZ bz, string categoryName, string friendlyCategoryName,
		                       ListBox _listBox, Button btnAdd, Button btnRemove, Button btnEdit, ToolTip tp
		                       )
		{
			this.bz	= bz;
			// The tp parameter is replaced by a new ToolTip, so the caller's instance does not
			// hold these tips.
			tp	= new System.Windows.Forms.ToolTip();
			tp.SetToolTip(btnAdd, "Select New Item" );
			tp.SetToolTip(btnRemove, "Remove Item from the list" );
			tp.SetToolTip(btnEdit, "Edit Item" );
			
			this.categoryName = categoryName;
			this.friendlyCategoryName = friendlyCategoryName;
			listBox = _listBox;
			doc = new XmlDocument();
			xmlFileName = bz.utils.FullPath( bz.mySettingsDir, "ClientDefs.xml" );
			
			btnAdd.Click    += new EventHandler(btnAdd_Click);
			btnRemove.Click += new EventHandler(btnRemove_Click);
			btnEdit.Click   += new EventHandler(btnEdit_Click);
		}
		
		//-------
		public bool LoadXml()
		{
			// The list is cleared before the load, so a failed load leaves it empty and returns
			// false.
			listBox.Items.Clear();
			try {
				doc.Load( xmlFileName );
				root = doc.DocumentElement;
				
			} catch {
				return false;
			}
			
			//---  Code for Generic list --
			XmlNodeList catNodes = root.SelectNodes("descendant::Category");
			foreach( XmlNode aCatNode in catNodes)
			{
				string name = aCatNode.Attributes.GetNamedItem("name").Value;
				if (name == categoryName)
				{
					categoryNode = aCatNode;
					foreach( XmlNode anItem in aCatNode.ChildNodes )
					{
						// Children without a path attribute are skipped.
						XmlNode att = anItem.Attributes.GetNamedItem("path");
						if (att != null)
						listBox.Items.Add( att.Value.ToLower() );
					}
					// Only the first matching category is used; later ones with the same name are
					// ignored.
					break;
				}
			}
			return true;
		}
		
		//--------
		public void OnLoad()
		{
			LoadXml();
		}
		
		//-----
		public void btnAdd_Click(object sender, EventArgs e)
		{
			// Cancel or empty text adds nothing.
			string item = "";
			if (bz.utils.InputBox( "Add file name:", "Add file name:", ref item ) == DialogResult.OK)
				if (item.Length > 0)
					AddItem( item );
		}
		
		//-----
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			// While the shared flag is 2, a click is consumed: the flag is reset to 1 and nothing
			// is removed.
			if( AppVariable.VarRemove==2)
			{
				AppVariable.VarRemove = 1;
				return;
			}
			if( listBox.SelectedItem==null)
			{
				MessageBox.Show( "Please select from the list","Information");
				return;
			}
			else
			{
		    // Only Yes removes the item; No and Cancel leave it.
		    if (MessageBox.Show( "Do you want to remove this item?", "Confirmation", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
			    RemoveItem( listBox.SelectedItem.ToString() );
			}
		}
		//-----
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			string	itemOrg, item;
			if( AppVariable.VarEdit==2)
			{
				AppVariable.VarEdit = 1;
				return;
			}
			if( listBox.SelectedItem==null)
			{
				MessageBox.Show( "Please select from the list","Information");
				return;
			}
			else
			{
			// The selected text is the lowercased form shown by LoadXml; RemoveItem matches it
			// case-insensitively.
			itemOrg = listBox.SelectedItem.ToString();
			item = itemOrg;
			if (bz.utils.InputBox( "Edit file name:", "Edit file name:", ref item ) == DialogResult.OK)
				if (item.Length > 0)
					RenameItem( itemOrg, item );
			}
		}
		
		//------
		public void AddItem( string item )
		{
			XmlAttribute		xmlAtt;
			XmlNode				itemNode;

			// Nothing can be added to a settings file that did not load.
			if (root == null)
			{
				MessageBox.Show( "Cannot read " + xmlFileName, "Error" );
				return;
			}
			// A missing category is created with its name attribute and appended directly under
			// the root.
			if (categoryNode == null)
			{
				categoryNode = doc.CreateNode(XmlNodeType.Element, "Category", "");
				xmlAtt = doc.CreateAttribute("name");
				xmlAtt.Value = categoryName;
				categoryNode.Attributes.Append( xmlAtt );
				
				root.AppendChild( categoryNode );
			}
			
			// Add an Item
			itemNode = doc.CreateNode(XmlNodeType.Element, "Item", "");
			xmlAtt = doc.CreateAttribute("path");
			// For example, "c:\App.exe" is stored as "C:\APP.EXE" and shown as "c:\app.exe" after
			// the reload.
			xmlAtt.Value = item.ToUpper();
			itemNode.Attributes.Append( xmlAtt );

			categoryNode.AppendChild( itemNode );
			// A failed save is reported. LoadXml then reloads from disk, so an item that was not
			// saved disappears from the list.
			try {
				doc.Save( xmlFileName );
			} catch (Exception e) {
				MessageBox.Show( e.Message, "Error" );
			}
			
			// The engine is refreshed even when the save above failed.
			bz.api.RefreshEngine();
			try {
				LoadXml();
			} catch {}
		} // end of AddItem()
		
		//-----
		public void RemoveItem( string item )
		{
			string		val;
			
			// This needs LoadXml to have found or AddItem to have created the category. Only the
			// first matching child is removed, and save errors are not caught here.
			foreach( XmlNode aNode in categoryNode.ChildNodes)
			{
				// For a child without a path, ?. leaves val null, and Equals against null is
				// false.
				val = aNode.Attributes.GetNamedItem("path")?.Value;
				if (item.Equals( val, System.StringComparison.InvariantCultureIgnoreCase ))
				{
					categoryNode.RemoveChild( aNode );
					break;
				}
			}
			doc.Save( xmlFileName );
			bz.api.RefreshEngine();

			LoadXml(); // reload list
		} // end of RemoveItem()
		
		//-----
		public void RenameItem( string oldItem, string newItem )
		{
			// A rename is a remove followed by an add, so the file is saved and the engine
			// refreshed twice, and the renamed item moves to the end of the category.
			RemoveItem( oldItem );
			AddItem( newItem );
		}
		
	} // end of class CategoryEditor
}
