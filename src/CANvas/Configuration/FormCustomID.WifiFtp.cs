/*
 * Tests a logger's WiFi and FTP settings from the form by switching the PC's own wireless
 * connection. ConnectWifi finds the SSID typed in maskedTextBox9 on a WLAN interface, saves the
 * network the PC is on, installs a WPA or WPA2 profile built from resource templates and requests
 * a connection. The result arrives later in WlanIface_WlanNotification. It judges success from the
 * Connected and ConnectionComplete notifications, then runs FtpUploadTest and/or rejoins the saved
 * network through ReConnectWirelessLan, depending on flags set by the button that started it. The
 * remaining helpers map WiFi modes and logger models to combo box indices and texts.
 */
namespace CANvas.Configuration
{
	using System;
	using System.IO;
	using System.Linq;
	using Base;
	using FTP;
	using NativeWifi;
	using Properties;
	using System.Text;
	using System.Windows.Forms;
	using Utilities;
	using Utilities.Enumerations;

	public partial class FormCustomID : CANvasForm
	{
		#region Fields, properties, constants and delegates

		#endregion

		#region Event handlers and overrides

		#endregion

		#region Tools and methods

		#region Non-async methods

		#endregion

		#region Async methods
		#endregion

		#region Helper methods
		/// <summary>
		/// Maps toolStripComboBox1's position to a logger model: 0 is CL1000, 1 is CL2000 and 2 is
		/// CL3000; any other index, including -1 when nothing is selected, throws.
		/// </summary>
		private Logger CurrentSelectedLogger()
		{
			switch (toolStripComboBox1.SelectedIndex)
			{
				case 0:
					return Logger.CL1000;
				case 1:
					return Logger.CL2000;
				case 2:
					return Logger.CL3000;
				default:
					throw new NotImplementedException("CLX000 model version not implemented!");
			}
		}

		/// <summary>
		/// Inverse of CurrentSelectedWifiMode: AccessPoint is item 0 and Station is item 1 in
		/// comboBox4, so the two methods must change together.
		/// </summary>
		private int WifiModeToComboBoxIndex(WiFiMode wifiMode)
		{
			switch (wifiMode)
			{
				case WiFiMode.AccessPoint:
					return 0;
				case WiFiMode.Station:
					return 1;
				default:
					throw new NotImplementedException("ComboBox index: WiFi mode not implemented!");
			}
		}

		/// <summary>
		/// These texts follow the same item order, AccessPoint then Station.
		/// </summary>
		private string WifiModeToComboBoxString(WiFiMode wifiMode)
		{
			switch (wifiMode)
			{
				case WiFiMode.AccessPoint:
					return "AP mode";
				case WiFiMode.Station:
					return "STA mode";
				default:
					throw new NotImplementedException("Populate comboBox: WiFi mode not implemented!");
			}
		}

		/// <summary>
		/// The match is exact and case-sensitive, so "station" or any other text throws rather than
		/// falling back to a default.
		/// </summary>
		private WiFiMode XmlToWifiMode(string text)
		{
			switch (text)
			{
				case "AccessPoint":
					return WiFiMode.AccessPoint;
				case "Station":
					return WiFiMode.Station;
				default:
					throw new NotImplementedException("Loading WiFi mode not implemented!");
			}
		}

		/// <summary>
		/// Index 1 (Station) is also what makes btnConnectWiFi visible and lets
		/// BtnSTAandFTPTest_Click proceed.
		/// </summary>
		private WiFiMode CurrentSelectedWifiMode()
		{
			switch (comboBox4.SelectedIndex)
			{
				case 0:
					return WiFiMode.AccessPoint;
				case 1:
					return WiFiMode.Station;
				default:
					throw new NotImplementedException("Selected WiFi mode not implemented!");
			}
		}

		/// <summary>
		/// Requests the connection and returns without waiting; success, and re-enabling callButton
		/// after it, are left to WlanIface_WlanNotification. Each early return here restores the
		/// cursor, re-enables callButton and detaches the handler.
		/// </summary>
		private void ConnectWifi(Button callButton)
		{
			this.Cursor = Cursors.AppStarting;
			// Reset so the notification handler shows at most one failure message for this
			// attempt.
			this.firstAttempt = true;
			isWifiConnected = false;
			isWifiConnectionComplete = false;

			WlanClient client = new WlanClient();

			bool hasMatch = false;
			// The handler is attached per interface and detached again before moving on unless
			// that interface gets the connection; wlanInterface is left pointing at the last
			// interface tried.
			foreach (WlanClient.WlanInterface wlanIface in client.Interfaces)
			{
				wlanIface.WlanNotification += new WlanClient.WlanInterface.WlanNotificationEventHandler(this.WlanIface_WlanNotification);
				this.wlanInterface = wlanIface;

				try
				{
					// Saves the current network so ReConnectWirelessLan can rejoin it; if reading
					// fails or the interface is not connected, values saved by earlier calls stay
					// in place.
					Wlan.WlanConnectionAttributes currentFi = wlanIface.CurrentConnection;
					if (currentFi.IsState == Wlan.WlanInterfaceState.Connected)
					{
						this.currentProfileName = currentFi.ProfileName;
						this.currentProfileXml = wlanIface.GetProfileXml(this.currentProfileName);
						this.currentBssType = wlanIface.BssType;

						// SSIDs and profile names are compared case-insensitively throughout, e.g.
						// "Logger" matches "LOGGER".
						if (this.currentProfileName.ToLower() == maskedTextBox9.Text.ToLower())
						{
							this.Cursor = Cursors.Default;
							MessageBox.Show($"You're already conntected to \"{this.currentProfileName}\"");
							callButton.Enabled = true;
							wlanIface.WlanNotification -= new WlanClient.WlanInterface.WlanNotificationEventHandler(this.WlanIface_WlanNotification);
							return;
						}
					}
				}
				catch { }

				Wlan.WlanAvailableNetwork[] wlanAvailableNetworks;
				try
				{
					// An interface that cannot list its networks is skipped.
					wlanAvailableNetworks = wlanIface.GetAvailableNetworkList(0);
				}
				catch
				{
					wlanIface.WlanNotification -= new WlanClient.WlanInterface.WlanNotificationEventHandler(this.WlanIface_WlanNotification);
					continue;
				}

				foreach (Wlan.WlanAvailableNetwork network in wlanAvailableNetworks)
				{
					string ssid = GetStringForSSID(network.Dot11Ssid);

					if (ssid.ToLower() == maskedTextBox9.Text.ToLower())
					{
						string ssidHexString = GetHexFromSSID(ssid);

						// The chosen template receives the SSID as {0} and maskedTextBox10's text
						// as {1}.
						string profileName = maskedTextBox10.Text;
						string profileXml = string.Empty;
						// Only RSNA_PSK with CCMP and WPA_PSK with TKIP have templates; any other
						// pairing, open networks included, stops with a message.
						if (network.Dot11DefaultAuthAlgorithm == Wlan.Dot11AuthAlgorithm.RSNA_PSK && network.Dot11DefaultCipherAlgorithm == Wlan.Dot11CipherAlgorithm.CCMP)
						{
							profileXml = string.Format(Resources.WPA2ProfileXML, ssid, profileName);
						}
						else if (network.Dot11DefaultAuthAlgorithm == Wlan.Dot11AuthAlgorithm.WPA_PSK && network.Dot11DefaultCipherAlgorithm == Wlan.Dot11CipherAlgorithm.TKIP)
						{
							profileXml = string.Format(Resources.WPAProfileXML, ssid, profileName);
						}
						else
						{
							this.Cursor = Cursors.Default;
							string authentication = "This authentication method {0} with encryption {1} is not implemented:";
							MessageBox.Show(string.Format(authentication, network.Dot11DefaultAuthAlgorithm.ToString(), network.Dot11DefaultCipherAlgorithm.ToString()));
							callButton.Enabled = true;
							wlanIface.WlanNotification -= new WlanClient.WlanInterface.WlanNotificationEventHandler(this.WlanIface_WlanNotification);
							return;
						}

						try
						{
							// The profile is stored for all users, overwriting one of the same
							// name; a failure here or in Connect rejoins the saved network.
							wlanIface.SetProfile(Wlan.WlanProfileFlags.AllUser, profileXml, true);
							wlanIface.Connect(Wlan.WlanConnectionMode.Profile, network.Dot11BssType, ssid);
							hasMatch = true;
						}
						catch (Exception ex)
						{
							wlanIface.WlanNotification -= new WlanClient.WlanInterface.WlanNotificationEventHandler(this.WlanIface_WlanNotification);
							this.ReConnectWirelessLan();
							this.Cursor = Cursors.Default;
							MessageBox.Show(ex.Message);
							callButton.Enabled = true;
							return;
						}
					}
					// Stops after the first matching SSID on the first interface that finds it.
					if (hasMatch) { break; }
				}
				if (hasMatch) { break; }
				wlanIface.WlanNotification -= new WlanClient.WlanInterface.WlanNotificationEventHandler(this.WlanIface_WlanNotification);
			}
			if (!hasMatch)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("Sorry, there wasn't a WLAN with this name.");
				callButton.Enabled = true;
			}
			return;
		}
		#endregion

		/// <summary>
		/// Connect-only test: no FTP upload afterwards, and the PC rejoins its previous network
		/// once the logger's network has been reached.
		/// </summary>
		private void BtnConnectWiFi_Click(object sender, EventArgs e)
		{
			DialogResult result = MessageBox.Show("Note: This test will disconnect your PC from your current WiFi hotspot/network and attempt connection to the specified WiFi hotspot/network.", "WiFi connection", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

			if (result == DialogResult.OK)
			{
				btnConnectWiFi.Enabled = false;

				this.shouldTestFtp = false;
				this.shouldReconnect = true;
				ConnectWifi(this.btnConnectWiFi);
			}
		}

		/// <summary>
		/// Receives every notification from the subscribed interface, so UI changes below go
		/// through Invoke to reach the form's thread. Codes are compared by their enum names as
		/// strings.
		/// </summary>
		private void WlanIface_WlanNotification(Wlan.WlanNotificationData notifyData)
		{
			string code = notifyData.GetNotificationCode.ToString();
			// Connected only counts when the joined profile matches the SSID typed in
			// maskedTextBox9, whether or not the PC was on a network before. Success needs this
			// flag before ConnectionComplete arrives.
			if (code == "Connected")
			{
				try
				{
					Wlan.WlanConnectionAttributes currentFi = wlanInterface.CurrentConnection;
					if (currentFi.IsState == Wlan.WlanInterfaceState.Connected &&
						currentFi.ProfileName.ToLower() == maskedTextBox9.Text.ToLower())
					{
						this.isWifiConnected = true;
					}
				}
				catch { }
			}
			else if (code == "ConnectionComplete")
			{
				this.isWifiConnectionComplete = true;
				// isWifiConnectionComplete was just set, so success rests only on isWifiConnected.
				if (this.isWifiConnected && this.isWifiConnectionComplete)
				{
					// The test is over, so the handler is detached here, also when no old network is
					// rejoined below.
					wlanInterface.WlanNotification -= new WlanClient.WlanInterface.WlanNotificationEventHandler(this.WlanIface_WlanNotification);
					this.Invoke((Action)(() =>
					{
						this.Cursor = Cursors.Default;
						MessageBox.Show(this, $"WiFi connection to \"{maskedTextBox9.Text}\" successful!");
						btnConnectWiFi.Enabled = true;
					}));

					// The starting button decides these flags: the STA+FTP button sets only
					// shouldTestFtp, and btnConnectWiFi sets only shouldReconnect.
					if (this.shouldTestFtp)
					{
						this.FtpUploadTest(this.btnSTAandFTPTest);
					}

					if (this.shouldReconnect)
					{
						this.ReConnectWirelessLan();
					}
				}
				else if (this.isWifiConnectionComplete && this.firstAttempt)
				{
					// Limits the failure message and the rollback to one ConnectionComplete per
					// attempt.
					this.firstAttempt = false;
					this.Invoke((Action)(() =>
					{
						this.Cursor = Cursors.Default;
						MessageBox.Show(this, "Unable to connect - please check your SSID name, password and that the hotspot is in range/online.");
						btnConnectWiFi.Enabled = true;
						btnSTAandFTPTest.Enabled = checkBox20.Checked;
						wlanInterface.WlanNotification -= new WlanClient.WlanInterface.WlanNotificationEventHandler(this.WlanIface_WlanNotification);

					}));

					try
					{
						Wlan.WlanConnectionAttributes currentFi = wlanInterface.CurrentConnection;
						// Rejoins the saved network only if the PC ended up on some other network;
						// the catch path rejoins it whenever a network name was saved.
						if (currentFi.IsState == Wlan.WlanInterfaceState.Connected &&
							this.currentProfileName != null &&
							currentFi.ProfileName.ToLower() != this.currentProfileName.ToLower())
						{
							this.ReConnectWirelessLan();
						}
					}
					catch
					{
						// Ie disconnected, see: https://github.com/emoacht/NativeWifi/issues/31
						if (this.currentProfileName != null)
						{
							this.ReConnectWirelessLan();
						}
					}
				}
			}
		}

		/// <summary>
		/// Does nothing unless ConnectWifi saved a profile XML at the start of this or an earlier
		/// attempt. The handler is detached first so notifications from rejoining are not read as
		/// results of the test.
		/// </summary>
		private void ReConnectWirelessLan()
		{
			if (!string.IsNullOrEmpty(this.currentProfileXml))
			{
				wlanInterface.WlanNotification -= new WlanClient.WlanInterface.WlanNotificationEventHandler(this.WlanIface_WlanNotification);
				wlanInterface.SetProfile(Wlan.WlanProfileFlags.AllUser, this.currentProfileXml, true);
				wlanInterface.Connect(Wlan.WlanConnectionMode.Profile, this.currentBssType, this.currentProfileName);
			}
		}

		private static string GetStringForSSID(Wlan.Dot11Ssid ssid)
		{
			// Only the first SSIDLength bytes of the fixed buffer are decoded; bytes outside ASCII
			// come out as '?', and the SSID is compared in that form.
			return Encoding.ASCII.GetString(ssid.SSID, 0, (int)ssid.SSIDLength);
		}

		private static string GetHexFromSSID(string ssid)
		{
			// Gives uppercase hex without separators, e.g. "AB" becomes bytes 0x41 0x42 and then
			// "4142".
			return BitConverter.ToString(Encoding.Default.GetBytes(ssid)).Replace("-", string.Empty);
		}

		private void ComboBox4_SelectedIndexChanged_1(object sender, EventArgs e)
		{
			// The connect button is offered only for Station mode (index 1).
			btnConnectWiFi.Visible = comboBox4.SelectedIndex == 1;
		}

		private void BtnSTAandFTPTest_Click(object sender, EventArgs e)
		{
			// Index 0 is AccessPoint; the test needs the STA settings, so it stops here.
			if (this.comboBox4.SelectedIndex == 0)
			{
				MessageBox.Show("To test the FTP connection, you’ll need to first set up the logger’s STA mode settings.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			this.btnSTAandFTPTest.Enabled = false;
			Cursor = Cursors.WaitCursor;
			this.firstAttempt = true;
			// After a successful join, the handler runs FtpUploadTest and leaves the PC on the
			// logger's network.
			this.shouldTestFtp = true;
			this.shouldReconnect = false;
			ConnectWifi(this.btnSTAandFTPTest);
			// Restored as soon as the request is made, since ConnectWifi does not wait for the
			// connection.
			Cursor = Cursors.Default;
		}

		private void BtnFTPTest_Click(object sender, EventArgs e)
		{
			// Tests FTP over whatever network the PC is on now, without changing WiFi.
			this.FtpUploadTest(this.button1);
		}

		private void FtpUploadTest(Button callButton)
		{
			// Invoke is used because this runs from the notification handler as well as from a
			// button click.
			this.Invoke((Action)(() =>
			{
				callButton.Enabled = false;
				this.Cursor = Cursors.AppStarting;
			}));

			FTPclient ftpClient = new FTPclient("ftp://" + maskedTextBox13.Text, maskedTextBox16.Text, maskedTextBox17.Text);
			if (ftpClient.CanConnect())
			{
				this.Invoke((Action)(() =>
				{
					this.Cursor = Cursors.Default;
				}));

				DialogResult result = MessageBox.Show("FTP server connection successful! Press OK to attempt upload of test log file.", "Connection successful", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

				if (result == DialogResult.OK)
				{
					this.Invoke((Action)(() =>
					{
						this.Cursor = Cursors.AppStarting;
					}));

					try
					{
						// Uploads an empty file. The remote name is the maskedTextBox14 directory
						// plus "TestFile.txt", relying on the trailing slash from
						// MaskedTextBox14_Leave, e.g. "logs/" gives "logs/TestFile.txt".
						string testFilePath = Path.GetTempPath() + "/UploadTestFile.txt";
						File.WriteAllText(testFilePath, string.Empty);
						ftpClient.FtpCreateDirectory(maskedTextBox14.Text);
						ftpClient.Upload(testFilePath, maskedTextBox14.Text + "TestFile.txt");
					}
					catch (Exception ex)
					{
						this.Invoke((Action)(() =>
						{
							ActionLogger.LogAction("FtpTestFileUpload: " + ex.Message);
							this.Cursor = Cursors.Default;
							MessageBox.Show("Unable to upload test log file - please check user rights for editing server files.");
							callButton.Enabled = true;
						}));
						return;
					}

					this.Invoke((Action)(() =>
					{
						this.Cursor = Cursors.Default;
						callButton.Enabled = true;
						MessageBox.Show("Testfile was uploaded successfully.");
					}));
				}
				else
				{
					// Cancelled after connecting: only the button needs re-enabling, as the cursor
					// was already reset.
					this.Invoke((Action)(() =>
					{
						callButton.Enabled = true;
					}));
				}
			}
			else
			{
				this.Invoke((Action)(() =>
				{
					this.Cursor = Cursors.Default;
					callButton.Enabled = true;
					MessageBox.Show("Unable to connect to the FTP server - please check your FTP input in CANvas and your firewall settings.");
				}));

			}
		}
		#endregion

		private void MaskedTextBox14_Leave(object sender, EventArgs e)
		{
			// Ensures a trailing slash so FtpUploadTest can append the file name directly, e.g.
			// "logs" becomes "logs/".
			if (!maskedTextBox14.Text.EndsWith("/"))
			{
				maskedTextBox14.Text = maskedTextBox14.Text + "/";
			}
		}
	}
}
