/*
 * Event handlers that turn trackbar, combo box, button, checkbox and text-box input into fixed
 * 8-byte command frames and send them through TcpClient_SendCmd. Each handler patches bytes 3, 4
 * and/or 5 of a preset byte array field (LineVolume, AltBass, ChannelLanguage, CameraSet and
 * others) in place and then sends the whole array, so any patched byte keeps its value until the
 * next patch. For the trackbars, KeyUp always sends, while MouseUp sends only when the matching
 * LineVolumeScroll or AltBassScroll flag is set; AltBass_Scroll is what sets the AltBassScroll
 * flags. Handlers guarded by isInit send nothing while that flag is true. The camera-map handlers
 * keep the list view row and the combo box index in step, and use listEventLock and cmbEventLock
 * so that each one's programmatic selection does not re-run the other's handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NetCommunicate;

namespace DigMenuControl
{
	public partial class Form1 : System.Windows.Forms.Form, IDataListener
	{
		/// <summary>
		/// Attenuation is the inverse of the bar position: trbValue = ValumeMax - Value. For
		/// example, a bar at ValumeMax - 6 gives 6 and the label "-6dB", the top of the bar gives
		/// "0dB", and a bar at 0 gives ValumeMax, which shows "Mute". Convert.ToByte throws if the
		/// difference falls outside 0..255.
		/// </summary>
		private void LineVolume_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			TrackBar trbLine =((TrackBar)sender);
			byte trbID = 0, trbValue = 0;

			switch(trbLine.Name)
			{
				case   "tbrLineIn" :
						// Clearing the flag makes a following MouseUp on this bar return without
						// sending the same value a second time.
						LineVolumeScroll[0] = false;
						trbID = 0x11;
						trbValue = Convert.ToByte(ValumeMax - tbrLineIn.Value);
						if(trbValue == ValumeMax){ lblLineInValue.Text = "Mute";}
						else{lblLineInValue.Text = (trbValue == 0)? "0dB" : "-"+trbValue.ToString()+"dB";}
					break; 
				case   "tbrLineOut" :
						LineVolumeScroll[1] = false;
						trbID = 0x41;
						trbValue = Convert.ToByte(ValumeMax - tbrLineOut.Value);
						if(trbValue == ValumeMax){ lblLineOutValue.Text = "Mute"; }
						else{lblLineOutValue.Text = (trbValue == 0)? "0dB" : "-"+trbValue.ToString()+"dB";}
					break; 
				case   "trbUnitLineOut" :
						LineVolumeScroll[2] = false;
						trbID = 0xF1;
						trbValue = Convert.ToByte(ValumeMax - trbUnitLineOut.Value);
						if(trbValue == ValumeMax){ lblUnitLineOutValue.Text = "Mute";}
						else{lblUnitLineOutValue.Text = (trbValue == 0)? "0dB" : "-"+trbValue.ToString()+"dB";}
					break; 
				case   "trbVideoMeLineIn" :
						LineVolumeScroll[3] = false;
						trbID = 0x28;
						trbValue = Convert.ToByte(ValumeMax - trbVideoMeLineIn.Value);
						if(trbValue == ValumeMax){ lblVideoMeLineInValue.Text = "Mute";}
						else{lblVideoMeLineInValue.Text = (trbValue == 0)? "0dB" : "-"+trbValue.ToString()+"dB";}
					break; 				
				default :
					return;
			}
			// Byte 3 is 9 only for the VideoMe line-in (ID 0x28) and 1 for the other three bars,
			// which matches the kind values set in LineVolume_MouseUp.
			LineVolume[3] = (byte)((trbID == 0x28) ? 9 : 1);
			LineVolume[4] = trbID;
			// Mute goes out as 0xFF rather than as ValumeMax itself.
			if(trbValue == ValumeMax){ LineVolume[5] = 0xFF; }
			else{LineVolume[5] = trbValue;}
			TcpClient_SendCmd(LineVolume, 8);
		}

		/// <summary>
		/// Builds the same frame as LineVolume_KeyUp, but only after a drag has set the bar's
		/// scroll flag. A plain click that did not scroll sends nothing.
		/// </summary>
		private void LineVolume_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TrackBar trbLine = ((TrackBar)sender);
			byte trbID = 0, trbValue = 0;
			byte kind = 0;

			switch(trbLine.Name)
			{
				case   "tbrLineIn" :
						// The early return skips both the label update and the send.
						if(LineVolumeScroll[0] == false) return;
						LineVolumeScroll[0] = false;
						kind = 1;
						trbID = 0x11;
						trbValue = Convert.ToByte(ValumeMax - tbrLineIn.Value);
						if(trbValue == ValumeMax){ lblLineInValue.Text = "Mute";}
						else{lblLineInValue.Text = (trbValue == 0)? "0dB" : "-"+trbValue.ToString()+"dB";}
					break; 
				case   "tbrLineOut" :
						if(LineVolumeScroll[1] == false) return;
						LineVolumeScroll[1] = false;
						kind = 1;
						trbID = 0x41;
						trbValue = Convert.ToByte(ValumeMax - tbrLineOut.Value);
						if(trbValue == ValumeMax){ lblLineOutValue.Text = "Mute"; }
						else{lblLineOutValue.Text = (trbValue == 0)? "0dB" : "-"+trbValue.ToString()+"dB";}
					break; 
				case   "trbUnitLineOut" :
						if(LineVolumeScroll[2] == false) return;
						LineVolumeScroll[2] = false;
						kind = 1;
						trbID = 0xF1;
						trbValue = Convert.ToByte(ValumeMax - trbUnitLineOut.Value);
						if(trbValue == ValumeMax){ lblUnitLineOutValue.Text = "Mute";}
						else{lblUnitLineOutValue.Text = (trbValue == 0)? "0dB" : "-"+trbValue.ToString()+"dB";}
					break; 
				case   "trbVideoMeLineIn" :
						if(LineVolumeScroll[3] == false) return;
						LineVolumeScroll[3] = false;
						kind = 9;
						trbID = 0x28;
						trbValue = Convert.ToByte(ValumeMax - trbVideoMeLineIn.Value);
						if(trbValue == ValumeMax){ lblVideoMeLineInValue.Text = "Mute";}
						else{lblVideoMeLineInValue.Text = (trbValue == 0)? "0dB" : "-"+trbValue.ToString()+"dB";}
					break; 
				default :
					return;
			}
			LineVolume[3] = kind;
			LineVolume[4] = trbID;
			if(trbValue == ValumeMax){ LineVolume[5] = 0xFF; }
			else{LineVolume[5] = trbValue;}
			TcpClient_SendCmd(LineVolume, 8);
		}

		/// <summary>
		/// Only updates the label and marks the bar as dragged. The frame is sent later by
		/// AltBass_MouseUp or AltBass_KeyUp, so nothing goes out for each intermediate position.
		/// StrAltBass is indexed by the raw bar value, so it needs an entry for every value in the
		/// bar's range.
		/// </summary>
		private void AltBass_Scroll(object sender, System.EventArgs e)
		{
			TrackBar trbAB = ((TrackBar)sender);
			byte trbValue = 0;
			switch(trbAB.Name)
			{
				case   "tbrAlt" : 
						AltBassScroll[0] = true;
						trbValue = Convert.ToByte(tbrAlt.Value);
						lblAltValue.Text = StrAltBass[tbrAlt.Value];					
					break;
				case   "tbrBass" :
						AltBassScroll[1] = true;
						trbValue = Convert.ToByte(tbrBass.Value);
						lblBassValue.Text = StrAltBass[tbrBass.Value];
					break;
			}
		}

		/// <summary>
		/// Sends on every key release with no scroll-flag check. Unlike line volume, byte 5 carries
		/// the bar value directly, with no inversion, and byte 4 is 0x21 or 0x31.
		/// </summary>
		private void AltBass_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			TrackBar trbAB = ((TrackBar)sender);
			byte trbID = 0, trbValue = 0;

			switch(trbAB.Name)
			{
				case   "tbrAlt" : 
						trbID = 0x21;
						trbValue = Convert.ToByte(tbrAlt.Value);
						lblAltValue.Text = StrAltBass[tbrAlt.Value];
						break;
				case   "tbrBass" :
						trbID = 0x31;
						trbValue = Convert.ToByte(tbrBass.Value);
						lblBassValue.Text = StrAltBass[tbrBass.Value];
						break;
				default :
						return;
			}
			AltBass[4] = trbID;
			AltBass[5] = trbValue;
			TcpClient_SendCmd(AltBass, 8);			
		}

		/// <summary>
		/// Sends only if AltBass_Scroll set the flag, then clears it so the next release without a
		/// drag stays silent.
		/// </summary>
		private void AltBass_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TrackBar trbAB = ((TrackBar)sender);
			byte trbID = 0, trbValue = 0;
			switch(trbAB.Name)
			{
				case   "tbrAlt" : 
						if(AltBassScroll[0] == false) return;
						AltBassScroll[0] = false;
						trbID = 0x21;
						trbValue = Convert.ToByte(tbrAlt.Value);
						lblAltValue.Text = StrAltBass[tbrAlt.Value];
						break;
				case   "tbrBass" :
						if(AltBassScroll[1] == false) return;
						AltBassScroll[1] = false;
						trbID = 0x31;
						trbValue = Convert.ToByte(tbrBass.Value);
						lblBassValue.Text = StrAltBass[tbrBass.Value];
						break;
				default :
						return;
			}
			AltBass[4] = trbID;
			AltBass[5] = trbValue;
			TcpClient_SendCmd(AltBass, 8);			
		}

		/// <summary>
		/// Byte 5 is SelectedIndex + 1, so the first language sends 1. In byte 4, channels 1 to 15
		/// put the channel number in the high nibble with low nibble 7 (Ch3 gives 0x37). Channels
		/// 16 to 31 put channel minus 16 in the high nibble with low nibble E (Ch16 gives 0x0E,
		/// Ch31 gives 0xFE). A name that matches no case still sends, with byte 4 set to 0.
		/// </summary>
		private void InterpretLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.isInit) return;
			ComboBox cmb = (ComboBox)sender;
			tbcAllControl.Focus();
			byte trbID = 0;
			int trbValue = cmb.SelectedIndex + 1;
			switch(cmb.Name)
			{
				case "cmbLangCh1" : trbID = 0x17;break;
				case "cmbLangCh2" : trbID = 0x27;break;
				case "cmbLangCh3" : trbID = 0x37;break;
				case "cmbLangCh4" : trbID = 0x47;break;
				case "cmbLangCh5" : trbID = 0x57;break;
				case "cmbLangCh6" : trbID = 0x67;break;
				case "cmbLangCh7" : trbID = 0x77;break;
				case "cmbLangCh8" : trbID = 0x87;break;
				case "cmbLangCh9" : trbID = 0x97;break;
				case "cmbLangCh10" : trbID = 0xA7;break;
				case "cmbLangCh11" : trbID = 0xB7;break;
				case "cmbLangCh12" : trbID = 0xC7;break;
				case "cmbLangCh13" : trbID = 0xD7;break;
				case "cmbLangCh14" : trbID = 0xE7;break;
				case "cmbLangCh15" : trbID = 0xF7;break;
				case "cmbLangCh16" : trbID = 0x0E;break;
				case "cmbLangCh17" : trbID = 0x1E;break;
				case "cmbLangCh18" : trbID = 0x2E;break;
				case "cmbLangCh19" : trbID = 0x3E;break;
				case "cmbLangCh20" : trbID = 0x4E;break;
				case "cmbLangCh21" : trbID = 0x5E;break;
				case "cmbLangCh22" : trbID = 0x6E;break;
				case "cmbLangCh23" : trbID = 0x7E;break;
				case "cmbLangCh24" : trbID = 0x8E;break;
				case "cmbLangCh25" : trbID = 0x9E;break;
				case "cmbLangCh26" : trbID = 0xAE;break;
				case "cmbLangCh27" : trbID = 0xBE;break;
				case "cmbLangCh28" : trbID = 0xCE;break;
				case "cmbLangCh29" : trbID = 0xDE;break;
				case "cmbLangCh30" : trbID = 0xEE;break;
				case "cmbLangCh31" : trbID = 0xFE;break;
			}
			ChannelLanguage[4] = trbID;
			ChannelLanguage[5] = Convert.ToByte(trbValue);
			TcpClient_SendCmd(ChannelLanguage, 8);
		}

		/// <summary>
		/// Byte 5 is the protocol index plus 1, so the first entry sends 1.
		/// </summary>
		private void cmbCameraProtocol_SelectedIndexChanged(object sender, System.EventArgs e)
		{	
			if(this.isInit) return;		
			CameraProtocol[5] =  Convert.ToByte(cmbCameraProtocol.SelectedIndex + 1);
			TcpClient_SendCmd(CameraProtocol, 8);
		}

		/// <summary>
		/// Start asks for confirmation first, with No as the default button, in English or Chinese
		/// depending on isEnglish. Answering No returns before any state changes. On Yes, start
		/// sends 0x01, enables the camera ID combo and swaps which button is enabled. Stop sends
		/// 0x02 without a prompt and reverses those states.
		/// </summary>
		private void CameraSet_Click(object sender, System.EventArgs e)
		{	
			Button btn = (Button)sender;
			byte trbID = 0;
		
			switch(btn.Name)
			{
				case   "btnCameraSetStart" : 
						if(isEnglish)
						{
							if(MessageBox.Show("Start Camera Setting?","Digital Conference Menu", 
							   System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question,
							   MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
							{ return; }
						}
						else{
							if(MessageBox.Show("启动球机设置？","全数字会议菜单控制",
							   System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question,
							   MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
							{ return; }
						}
						trbID = 0x01;
						this.cmbSetCameraID.Enabled = true;
						btnCameraSetStart.Enabled = false;
						btnCameraSetStop.Enabled = true;
						break;
				case   "btnCameraSetStop" :
						trbID = 0x02;
						this.cmbSetCameraID.Enabled = false;
						btnCameraSetStart.Enabled = true;
						btnCameraSetStop.Enabled = false;
						break;
				default :
						return;
			}
			CameraSet[5] = trbID;
			TcpClient_SendCmd(CameraSet, 8);			
		}

		/// <summary>
		/// Byte 5 is the camera ID index plus 1.
		/// </summary>
		private void cmbSetCameraID_SelectedIndexChanged(object sender, System.EventArgs e)
		{	
			if(this.isInit) return;
			CameraSetID[5] =  Convert.ToByte(cmbSetCameraID.SelectedIndex + 1);
			TcpClient_SendCmd(CameraSetID, 8);
		}

		/// <summary>
		/// Column resizing is blocked by cancelling the change and also restoring the current
		/// width.
		/// </summary>
		private void listMapInfo_ColumnWidthChanging(object sender, System.Windows.Forms.ColumnWidthChangingEventArgs e)
		{
			e.Cancel = true;
			e.NewWidth = listMapInfo.Columns[e.ColumnIndex].Width;
		}

		/// <summary>
		/// cmbMapCameraID_SelectedIndexChanged sets listEventLock before selecting a row, so the
		/// event that selection raises is absorbed here once and the flag is reset. Any parse or
		/// index exception is written to the console and the rest of the block is skipped.
		/// </summary>
		private void listMapInfo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(listEventLock) { listEventLock = false; return;}
			try
			{
				// Selection changes can leave no item selected; in that case there is nothing to
				// show.
				if(listMapInfo.SelectedItems.Count == 0) return;
				ListViewItem itm = listMapInfo.SelectedItems[0];
				cmbEventLock = true;
				// Row text is the 1-based camera ID, so "3" maps to combo index 2. cmbEventLock
				// keeps the combo handler from re-highlighting the list in response.
				cmbMapCameraID.SelectedIndex = Convert.ToInt16(itm.Text.Trim()) - 1;
				SelMapIdx = cmbMapCameraID.SelectedIndex;
				txtMapCameraAddr.Text = CameraAddr[SelMapIdx].ToString();
				txtMapMatrixChannel.Text = MatrixChannel[SelMapIdx].ToString();			
		
				// Highlighting is done by hand with colours and a bold font, and PreSelMapIdx
				// remembers which row to restore to normal.
				listMapInfo.Items[PreSelMapIdx].BackColor = Color.White;
				listMapInfo.Items[PreSelMapIdx].ForeColor = Color.Black;
				listMapInfo.Items[PreSelMapIdx].Font = new Font("宋体", 9.0F, FontStyle.Regular);
		
				listMapInfo.Items[cmbMapCameraID.SelectedIndex].BackColor = Color.RoyalBlue;
				listMapInfo.Items[cmbMapCameraID.SelectedIndex].ForeColor = Color.White;
				listMapInfo.Items[cmbMapCameraID.SelectedIndex].Font = new Font("宋体", 9.0F, FontStyle.Bold);
				listMapInfo.Items[cmbMapCameraID.SelectedIndex].Selected = true;
				listMapInfo.Items[cmbMapCameraID.SelectedIndex].Focused = true;
				PreSelMapIdx = cmbMapCameraID.SelectedIndex;
				txtMapCameraAddr.Focus();
				cmbEventLock = false;
			}
			catch(System.Exception ex) { Console.WriteLine(ex.ToString()); }	
		}

		/// <summary>
		/// Mirrors a combo choice into the list. Rows, CameraAddr and MatrixChannel are all indexed
		/// by the same combo index.
		/// </summary>
		private void cmbMapCameraID_SelectedIndexChanged(object sender, System.EventArgs e)
		{			
			if(cmbEventLock) { cmbEventLock = false; return;}
			listMapInfo.Items[PreSelMapIdx].BackColor = Color.White;
			listMapInfo.Items[PreSelMapIdx].ForeColor = Color.Black;
			listMapInfo.Items[PreSelMapIdx].Font = new Font("宋体", 9.0F, FontStyle.Regular);
			// Set before Selected = true so that the list handler, raised by that assignment,
			// returns immediately instead of writing back to the combo.
			listEventLock = true;
			listMapInfo.Items[cmbMapCameraID.SelectedIndex].BackColor = Color.RoyalBlue;
			listMapInfo.Items[cmbMapCameraID.SelectedIndex].ForeColor = Color.White;
			listMapInfo.Items[cmbMapCameraID.SelectedIndex].Font = new Font("宋体", 9.0F, FontStyle.Bold);
			listMapInfo.Items[cmbMapCameraID.SelectedIndex].Selected = true;
			listMapInfo.Items[cmbMapCameraID.SelectedIndex].Focused = true;
			txtMapCameraAddr.Text = CameraAddr[cmbMapCameraID.SelectedIndex].ToString();
			txtMapMatrixChannel.Text = MatrixChannel[cmbMapCameraID.SelectedIndex].ToString();			
			PreSelMapIdx = cmbMapCameraID.SelectedIndex;
			txtMapCameraAddr.Focus();
			listEventLock = false;
		}

		/// <summary>
		/// Allows at most three digits and clamps them to 255. Digits are always appended at the
		/// end. If the caret sits at position 0 (for example after SelectAll), the box is cleared
		/// first, so typing replaces the old value. Example: "30" followed by "0" becomes "300",
		/// which is then set to "255".
		/// </summary>
		private void MapSetup_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			TextBox testBox = (TextBox)sender;
			if(e.KeyChar >= '0' && e.KeyChar <= '9')
			{
				if(testBox.SelectionStart == 0){testBox.Text = "";}
				if(testBox.Text.Length < 3)
				{
					testBox.Text += e.KeyChar.ToString();
					testBox.SelectionStart = testBox.Text.Length;
				}
				if(testBox.Text.Length == 3)
				{	
					// The text holds only digits, so Convert.ToInt16 cannot fail on its format
					// here.
					if(Convert.ToInt16(testBox.Text.Trim()) > 255)
					{
						testBox.Text = "255";
						testBox.SelectionStart = testBox.Text.Length;
					}
					// Filling the address box moves focus straight on to the matrix channel box.
					if(testBox.Name == "txtMapCameraAddr")
					{ 
						txtMapMatrixChannel.Focus();
					}
				}
				e.Handled = true;
				return;
			}
			// Backspace keeps its default handling. In an already empty box it also moves focus
			// back to the address box, with the caret at the end.
			if(e.KeyChar == (char)8)
			{
				if(testBox.Text.Length == 0)
				{ 
					txtMapCameraAddr.SelectionStart = txtMapCameraAddr.Text.Length;
					txtMapCameraAddr.Focus();
				}
				e.Handled = false;
				return;
			}
			// Enter or space in the address box jumps to the matrix channel box with its text
			// selected, so the next digit replaces it.
			if(e.KeyChar == (char)13 || e.KeyChar == (char)32)
			{ 
				if(testBox.Name == "txtMapCameraAddr")
				{
					txtMapMatrixChannel.SelectionStart = 0;
					txtMapMatrixChannel.SelectAll();
					txtMapMatrixChannel.Focus();
				}
				e.Handled = true;
				return;
			}
			// Every other key is swallowed.
			e.Handled = true;
		}

		/// <summary>
		/// Returns without changes if either box is empty. Otherwise it stores the two values,
		/// rebuilds the list, re-highlights the saved row, and sends three 8-byte frames in one
		/// 24-byte call.
		/// </summary>
		private void btnMapSetSave_Click(object sender, System.EventArgs e)
		{
			int camID_IDX = cmbMapCameraID.SelectedIndex;
			if(txtMapCameraAddr.Text.Trim().Length == 0 || txtMapMatrixChannel.Text.Trim().Length == 0) return;
			CameraAddr[camID_IDX] = Convert.ToInt32(txtMapCameraAddr.Text.Trim()) ;
			MatrixChannel[camID_IDX] = Convert.ToInt32(txtMapMatrixChannel.Text.Trim());

			Reload_MapListView(true);

			listMapInfo.Items[camID_IDX].BackColor = Color.RoyalBlue;
			listMapInfo.Items[camID_IDX].ForeColor = Color.White;
			listMapInfo.Items[camID_IDX].Font = new Font("宋体", 9.0F, FontStyle.Bold);
			listMapInfo.Items[camID_IDX].Selected = true;
			listMapInfo.Items[camID_IDX].Focused = true;
			PreSelMapIdx = camID_IDX;

			// Each frame is CameraMap with byte 4 set to 0x04, 0x14 or 0x24 and byte 5 set to the
			// camera ID, the address and the matrix channel in turn. For example, camera index 2
			// with address 12 and channel 7 gives (0x04, 3), (0x14, 12) and (0x24, 7).
			byte[] TotalCmd_8 = new byte[24];
			byte[] cameraMap = new byte[]{0x04, 0x14, 0x24};
			byte[] Para8=new byte[3];
			Para8[0] = Convert.ToByte(camID_IDX + 1);
			Para8[1] = Convert.ToByte(CameraAddr[camID_IDX]);
			Para8[2] = Convert.ToByte(MatrixChannel[camID_IDX]);
			for(int i = 0; i < 3; i ++)
			{
				CameraMap[4] = cameraMap[i];
				CameraMap[5] = Para8[i];
				// CameraMap is reused for all three frames, so it is copied out right after each
				// patch, before the next patch overwrites bytes 4 and 5.
				for(int j = 0; j < 8; j ++){ TotalCmd_8[i * 8 + j] = CameraMap[j]; }
			}
			TcpClient_SendCmd(TotalCmd_8, 24);		
		}

		private void listMapInfo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
		}

		/// <summary>
		/// Selecting all the address text puts the caret at 0, so the first digit typed replaces
		/// the value (see MapSetup_KeyPress).
		/// </summary>
		private void listMapInfo_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			txtMapCameraAddr.SelectAll();
			txtMapCameraAddr.Focus();
		}

		private void comboBox3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.isInit) return;
			// Byte 5 is the index plus 1.
			TotalChannel[5] = Convert.ToByte(comboBox3.SelectedIndex + 1);
			TcpClient_SendCmd(TotalChannel, 8);
		}

		private void comboBox2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.isInit) return;
			// Byte 5 is the index plus 2, so the first entry sends 2.
			BoothNum[5] = Convert.ToByte(comboBox2.SelectedIndex + 2);
			TcpClient_SendCmd(BoothNum, 8);
		}

		/// <summary>
		/// Open sends 0 and close sends 1 in byte 5 of AutoFloor.
		/// </summary>
		private void AutoFloor_Click(object sender, System.EventArgs e)
		{
			Button btn = (Button)sender;
			byte trbID = 0;
			switch(btn.Name)
			{
				case "btnAutoChOpen" : trbID = 0; break;
				case "btnAutoChClose" : trbID = 1; break;
				default : return;
			}
			AutoFloor[5] = trbID;
			TcpClient_SendCmd(AutoFloor, 8);
		}
		/// <summary>
		/// Start sends 2 and stop sends 3 in byte 5 of BoothSet.
		/// </summary>
		private void InterSet_Click(object sender, System.EventArgs e)
		{
			Button btn = (Button)sender;
			byte trbID = 0;
			switch(btn.Name)
			{
				case "btnInterSetStart" : trbID = 2; break;
				case "btnInterSetStop" : trbID = 3; break;
				default : return;
			}
			BoothSet[5] = trbID;
			TcpClient_SendCmd(BoothSet, 8);
		}

		private void chkLockChannel_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.isInit) return;
			// Only the Checked state sends 4. Unchecked and Indeterminate both send 5.
			if(chkLockChannel.CheckState == CheckState.Checked) LockChannel[5] = 4;
			else LockChannel[5] = 5;				
			TcpClient_SendCmd(LockChannel, 8);
		}

		/// <summary>
		/// Setting Size, MinimumSize and MaximumSize to the same value fixes the window size for
		/// each of the first four tabs. Any other tab index leaves the current size unchanged.
		/// </summary>
		private void tbcAllControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(tbcAllControl.SelectedIndex)
			{
				case 0 :
						this.Size = new System.Drawing.Size(628, 502);
						this.MinimumSize = new System.Drawing.Size(628, 502);
						this.MaximumSize = new System.Drawing.Size(628, 502);
						break;
				case 1 :
						this.Size = new System.Drawing.Size(606, 420);
						this.MinimumSize = new System.Drawing.Size(606, 420);
						this.MaximumSize = new System.Drawing.Size(606, 420);
						break;
				case 2 :
						this.Size = new System.Drawing.Size(855, 484);
						this.MinimumSize = new System.Drawing.Size(855, 484);
						this.MaximumSize = new System.Drawing.Size(855, 484);
						break;
				case 3 :
						this.Size = new System.Drawing.Size(838, 552);
						this.MinimumSize = new System.Drawing.Size(838, 552);
						this.MaximumSize = new System.Drawing.Size(838, 552);
						break;
			}
		}
	}
}
