using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Text.RegularExpressions;

using Setup;
using Util;

namespace DC
{
	/// <summary>
	/// Scans DNS cache entries
	/// </summary>
	public class SysDNSScanner : Scanner
	{
		public SysDNSScanner()
		{
		}

		public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
		{
			var res = this.RunCmdExeAnalyse(u.dy(1798963847), u.dy(1798976857));
			if (res != null)
			{
				foreach (var str in res)
				{
					// RunCmdExeAnalyse adds an empty entry for every line without an address.
					if (string.IsNullOrEmpty(str))
					{
						continue;
					}

					string[] parts = Regex.Split(str, u.dy(1798976815));

					string key = parts[0].Trim();
					string value = parts[1].Trim();

					var item = new DnsItem(key, value);
					AddItem(item);
					OnFound(this, new FoundEventArgs(item));
				}
			}
		}

		public override int DeleteTargets(int howMany, bool wipeFreeSpace, BackgroundWorker worker, DoWorkEventArgs ea, bool fromDeepClean)
		{
			if (Items.Count == 0)
			{
				return 0;
			}

			// The whole cache is flushed with one command. The return value is the number of items
			// found, not a confirmed count of deletions, and DeletedCount is not updated.
			RunCmdExeClean(u.dy(1798963847), u.dy(1798963862));
			return this.Items.Count;
		}

		private void RunCmdExeClean(string filename, string arguments)
		{
			var proc = new Process();
			proc.StartInfo.FileName = filename;
			if (!string.IsNullOrEmpty(arguments))
			{
				proc.StartInfo.Arguments = arguments;
			}
			proc.StartInfo.CreateNoWindow = true;
			proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			proc.StartInfo.UseShellExecute = false;
			proc.Start();
			// Waits at most five seconds and does not check whether the command finished or
			// succeeded.
			proc.WaitForExit(5000);
			proc.Dispose();
		}

		/// <summary>
		/// Holds the last hostname seen across output lines, so each address line pairs with the
		/// hostname that came before it. It persists between runs.
		/// </summary>
		private string hostname;
		public StringCollection RunCmdExeAnalyse(string filename, string arguments = null)
		{
			var proc = new Process();
			proc.StartInfo.FileName = filename;
			if (!String.IsNullOrEmpty(arguments))
			{
				proc.StartInfo.Arguments = arguments;
			}
			proc.StartInfo.CreateNoWindow = true;
			proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			proc.StartInfo.UseShellExecute = false;
			proc.StartInfo.RedirectStandardError = true;
			proc.StartInfo.RedirectStandardOutput = true;

			var ret = new StringCollection();
			bool exited = false;

			proc.OutputDataReceived += (sender, args) =>
			                           	{
											if (args.Data != null && args.Data.Contains(u.dy(1798976416)))
											{
												try
												{
													// we found the hostname, parse it
													string[] pair = args.Data.Split(new char[] { ':' }, 2);
													hostname = pair[1].Trim();
												}
												catch(Exception)
												{
													// used to log the exception
												}
											}

											if (args.Data != null && (args.Data.Contains(u.dy(1798976580)) || args.Data.Contains(u.dy(1798976582))))
											{
												try
												{
													string ip = args.Data.Split(new char[] { ':' }, 2)[1].Trim();

													if (!string.IsNullOrEmpty(hostname) && !string.IsNullOrEmpty(ip))
													{

														string sTempTrashItem = string.Format(u.dy(1798976366), hostname, ip);
														ret.Add(sTempTrashItem);
														// A paired entry returns early. Every other line
														// adds an empty string, which callers must skip.
														return;
													}
												}
												catch(Exception)
												{
													// used to log the exception
												}
											}

											// if we are here, there is nothing to analyse, just clean
											ret.Add(string.Empty);

					
			                           	};
			

			try
			{
				proc.Start();
				proc.BeginOutputReadLine();
				// Reading stderr to the end keeps the child process from blocking when that pipe
				// fills, while stdout is read asynchronously.
				proc.StandardError.ReadToEnd();
				// The timed wait can return before the last output lines are handled; once the
				// process has exited, the wait without a timeout lets them finish.
				exited = proc.WaitForExit(10000);
				if (exited)
				{
					proc.WaitForExit();
				}
			}
			catch (Exception ex)
			{
				Logger.WriteErrorLog(u.dy(1798976827) + cmdString(filename, arguments) + u.dy(1798976795) + ex.Message);
			}

			// ExitCode is read only once the process has exited: one that did not start or did not
			// exit within the ten-second wait gives null.
			if (!exited)
			{
				return null;
			}

			if (proc.ExitCode == 0)
			{				
				return ret;
			}

			Logger.WriteErrorLog(cmdString(filename, arguments) + u.dy(1798978272) + proc.ExitCode);

			return null;
		}

		/// <summary>
		/// Unlike the lambda, a line that does not match returns a fresh one-element collection
		/// instead of adding to col.
		/// </summary>
		private StringCollection OutputHandler(StringCollection col, DataReceivedEventArgs args)
		{
				if (args.Data != null && args.Data.Contains(u.dy(1798978246)))
				{
					try
					{
						// we found the hostname, parse it
						string[] pair = args.Data.Split(new char[] { ':' }, 2);
						hostname = pair[1].Trim();
					}
					catch(Exception)
					{
						// used to log the exception
					}
				}

				if (args.Data != null && (args.Data.Contains(u.dy(1798978260)) || args.Data.Contains(u.dy(1798978222))))
				{
					try
					{
						string ip = args.Data.Split(new char[] { ':' }, 2)[1].Trim();

						if (!string.IsNullOrEmpty(hostname) && !string.IsNullOrEmpty(ip))
						{

							string sTempTrashItem = string.Format(u.dy(1798978236), hostname, ip);
							col.Add(sTempTrashItem);
							return col;
	
						}
					}
					catch(Exception)
					{
						// used to log the exception
					}
				}

				// if we are here, there is nothing to analyse, just clean
				return new StringCollection { string.Empty };
		}

		private string cmdString(string filename, string arguments)
		{
			return u.dy(1798978194) + filename + (string.IsNullOrEmpty(arguments) ? string.Empty : u.dy(1798968787) + arguments) + u.dy(1798978194);
		}
	}
}
