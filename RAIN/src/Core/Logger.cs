/*
 * Keeps one shared logger that writes timestamped messages to a file and, optionally, to the Unity
 * console, but only while loggingEnabled is set. Call Restart after enabling logging to open the
 * file, and call Stop or Dispose to close it.
 */
using System;
using UnityEngine;
using System.IO;

namespace RAIN.Core
{
	public class Logger : IDisposable {
				
		public bool loggingEnabled;
		public string logFilePath;
		public bool logToUnityConsole = true;
		StreamWriter logFile;
								
		// constructors
		private Logger() 
		{
			// The static instance is built while loggingEnabled is still false, so this call opens
			// no file.
			Restart();
		}

		#region Static Logger Singleton
		// the singleton instance of the logger
		private static Logger _instance = new Logger();
		public static Logger Instance { get { return _instance; }}
		#endregion
		
		public void Restart() 
		{
			try
			{
				if(loggingEnabled)
				{
					// File.Create truncates any existing file at logFilePath. Any failure here is
					// swallowed and leaves logFile as it was.
					logFile = new StreamWriter(File.Create(logFilePath));
					logFile.AutoFlush = true;
				}
			}
			catch
			{
			}
		}
		
		public void Log(string message) 
		{
			try
			{
				if(loggingEnabled && (logFile != null))
				{
					// Each line is prefixed with the real time since startup and the scaled game
					// time, each in brackets.
					logFile.WriteLine("[" + Time.realtimeSinceStartup + "][" + Time.time + "] " + message);
				}
				
				if(loggingEnabled && logToUnityConsole)
				{
					Debug.Log("[" + Time.realtimeSinceStartup + "][" + Time.time + "] " + message);
				}
			}
			catch
			{
			}
		}
		
		public void Stop() 
		{
			try
			{
				if(logFile != null)
				{
					logFile.Flush();
				}
				logFile.Close();
				logFile = null;
			}
			catch
			{
			}
		}
		
		void IDisposable.Dispose()
		{
			Stop();
		}
	}
}
