using System;
using System.Text;
using System.Net;
using System.Xml.Serialization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
	[Serializable]
	public class UpdateInformation
	{
		#region private and protected constant fields

		private const int BufferSize = 1024;

		#endregion

		#region private and protected fields

		private string m_DownloadUrl = string.Empty;
		private int m_Major = 0;
		private int m_Minor = 0;
		private int m_Build = 0;
		private int m_Revision = 0;
		private int m_DatabaseVersion = 0;
		/// <summary>
		/// Static and overwritten by every call of the full BeginReadFromWeb overload. The worker
		/// reads it when registering the wait.
		/// </summary>
		private static int m_DefaultTimeout = 120000;

		#endregion

		#region public properties

		public string DownloadUrl
		{
			get
			{
				return m_DownloadUrl;
			}
			set
			{
				if(value != m_DownloadUrl)
				{
					m_DownloadUrl = value;
				}
			}
		}

		public int DatabaseVersion
		{
			get
			{
				return m_DatabaseVersion;
			}
			set
			{
				if(value != m_DatabaseVersion)
				{
					m_DatabaseVersion = value;
				}
			}
		}

		public System.Version T2exVersion
		{
			get
			{
				return new System.Version(this.Major, this.Minor, this.Build, this.Revision);
			}
		}

		public int Major
		{
			get
			{
				return m_Major;
			}
			set
			{
				if(value != m_Major)
				{
					m_Major = value;
				}
			}
		}

		public int Minor
		{
			get
			{
				return m_Minor;
			}
			set
			{
				if(value != m_Minor)
				{
					m_Minor = value;
				}
			}
		}

		public int Build
		{
			get
			{
				return m_Build;
			}
			set
			{
				if(value != m_Build)
				{
					m_Build = value;
				}
			}
		}

		public int Revision
		{
			get
			{
				return m_Revision;
			}
			set
			{
				if(value != m_Revision)
				{
					m_Revision = value;
				}
			}
		}

		#endregion

		#region serialization methods

		/// <summary>
		/// Diese Serialisierungsmethode dient nur dazu 
		/// eine Datei zu erzeugen, die die UpdateInformation enthällt.
		/// </summary>
		/// <param name="fileName"></param>
		/// <date>2007-12-06
		/// <pattern>Serialization</pattern>

		public void Serialize(string fileName)
		{
			// Construct an instance of the XmlSerializer with the type of object that is being serialized.
			XmlSerializer mySerializer = new XmlSerializer(typeof(UpdateInformation));

			// To write to a file, create a StreamWriter object.
			StreamWriter myWriter = new StreamWriter(fileName);

			mySerializer.Serialize(myWriter, this);
			myWriter.Close();
		}

		/// <summary>
		/// Diese Deserialisierungsmethode dient nur dazu
		/// UpdateInformation aus einer Datei zu lesen.
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		/// <date>2006-10-30
		/// <pattern>Serialization</pattern>

		public static UpdateInformation Deserialize(string fileName)
		{
			UpdateInformation result = null;
			// Throws if the file is missing or its XML does not describe an UpdateInformation.
			XmlSerializer mySerializer = new XmlSerializer(typeof(UpdateInformation));
			// To read the file, create a FileStream.
			StreamReader myReader = new StreamReader(fileName);
			// Call the Deserialize method and cast to the object type.
			result = mySerializer.Deserialize(myReader) as UpdateInformation;
			myReader.Close();
			return result;
		}

		/// <summary>
		/// Diese Deserialisierungsmethode dient 
		/// zum Lesen mal UpdateInformation von einer WEB-Adresse.
		/// Hieraus entnimmt das Programm, ob ein Update vorliegt.
		/// Es wird ein synchroner Request ausgeführt.
		/// </summary>
		/// <returns>UpdateInformation</returns>
		/// <date>2006-10-30
		/// <pattern>Serialization</pattern>

		public static UpdateInformation ReadFromWeb(Uri uri)
		{
			UpdateInformation result = null;

			// Returns null when the uri is not http or https. GetResponse throws a WebException
			// for error status codes, so a null result here means a non-OK success code or a
			// non-HTTP scheme.
			HttpWebRequest myHttpWebRequest = WebRequest.Create(uri) as HttpWebRequest;

			if(myHttpWebRequest != null)
			{
				HttpWebResponse myHttpWebResponse = myHttpWebRequest.GetResponse() as HttpWebResponse;

				if(myHttpWebResponse != null)
				{
					if (myHttpWebResponse.StatusCode == HttpStatusCode.OK)
					{
						Stream responseStream = myHttpWebResponse.GetResponseStream();

						XmlSerializer mySerializer = new XmlSerializer(typeof(UpdateInformation));

						result = mySerializer.Deserialize(responseStream) as UpdateInformation;

						responseStream.Close();
					}
				}
			}
			return result;
		}

		public override string ToString()
		{
			return "T2EX: " + T2exVersion.ToString() + " Database: " + m_DatabaseVersion.ToString(); 
		}

		#endregion

		#region asyncronous serialization methods

		/// <summary>
		/// Diese Methode dient zum OPTIONALEN Lesen von UpdateInformation
		/// aus dem WEB, von einer WEB-Adresse. Im Ergebnis-Event wird bekannt
		/// gegeben, bei welchem Zugriff ausgelöst wurde.
		/// Im Ereignis enthälten ist eine UpdateInformation-Instanz.
		/// Es muß entschieden werden, ob die empfangenen Informationen genutzt werden.
		/// Für die Behandlung der Informationen wird die zurückgelieferte
		/// Instanz von UpdateInformation ausgelesen und entsprechend behandelt.
		/// Dies stellt der client sicher, der die UpdateInformation in Empfang
		/// genommen hat.
		/// 
		/// Wird das Ereignis abgeschlossen, wird der Request-Ressource geschlossen.
		/// 
		/// </summary>
		/// <param name="uri"></param>
		/// <param name="readFromWebCallback"></param>
		/// <date>2008-05-21</date>


		public static void BeginReadFromWeb(Uri uri, ReadFromWebCallbackDelegate readFromWebCallback)
		{
			// The cast selects the overload that takes a Control. With a null control, the
			// callback runs on whichever thread finishes the request.
			BeginReadFromWeb(uri, readFromWebCallback, (Control) null);
		}



		/// <summary>
		/// Diese Methode dient zum OPTIONALEN Lesen von UpdateInformation
		/// aus dem WEB, von einer WEB-Adresse. Im Ergebnis-Event wird bekannt
		/// gegeben, bei welchem Zugriff ausgelöst wurde.
		/// Im Ereignis enthälten ist eine UpdateInformation-Instanz.
		/// Es muß entschieden werden, ob die empfangenen Informationen genutzt werden.
		/// Für die Behandlung der Informationen wird die zurückgelieferte
		/// Instanz von UpdateInformation ausgelesen und entsprechend behandelt.
		/// Dies stellt der client sicher, der die UpdateInformation in Empfang
		/// genommen hat.
		/// 
		/// Wird das Ereignis abgeschlossen, wird der Request-Ressource geschlossen.
		/// 
		/// Die Informationen, die wir im Empfangs-Event des Transporters Eingang fanden
		/// bzw. die Informationen aus dem Delegate werden im Kontext des
		/// Transporters zurückgeliefert. Das heißt wir befinden uns im Thread,
		/// der den Transporter aufgerufen betrieben hat, der Anwender kann nun
		/// eine Handlung vornehmen, wo er das Programm in der Regel zwecks Update verläßt.
		/// 
		/// Für diesen Fall muß bei der Verarbeitung der Request-Resource geschlossen werden.
		/// Aus diesem Grund wird das Response-Objekt, der Request-Instanz mitgegeben.
		/// 
		/// </summary>
		/// <param name="uri"></param>
		/// <param name="readFromWebCallback"></param>
		/// <param name="invokeRequiredControl"></param>
		/// <date>2008-05-21</date>


		public static void BeginReadFromWeb(Uri uri, ReadFromWebCallbackDelegate readFromWebCallback, Control invokeRequiredControl)
		{
			// Uses no proxy and a fixed timeout of 120000 ms, which is two minutes.
			BeginReadFromWeb(uri, null, readFromWebCallback, invokeRequiredControl, 120000);
		}





		/// <summary>
		/// Diese Methode dient zum OPTIONALEN Lesen von UpdateInformation
		/// erhält aber auch Proxy-Parameter, die zum Überwinden devinierter Firewalls eingesetzt
		/// werden müssen.
		/// 
		/// Im Ergebnis-Event wird bekannt gegeben, bei welchem Zugriff ausgelöst wurde.
		/// Im Ereignis enthälten ist eine UpdateInformation-Instanz.
		/// Es muß entschieden werden, ob die empfangenen Informationen genutzt werden.
		/// Für die Behandlung der Informationen wird die zurückgelieferte
		/// Instanz von UpdateInformation ausgelesen und entsprechend behandelt.
		/// Dies stellt der client sicher, der die UpdateInformation in Empfang
		/// genommen hat.
		/// 
		/// Wird das Ereignis abgeschlossen, wird der Request-Ressource geschlossen.
		/// 
		/// Die Informationen, die wir im Empfangs-Event des Transporters Eingang fanden
		/// bzw. die Informationen aus dem Delegate werden im Kontext des
		/// Transporters zurückgeliefert. Das heißt wir befinden uns im Thread,
		/// der den Transporter aufgerufen betrieben hat, der Anwender kann nun
		/// eine Handlung vornehmen, wo er das Programm in der Regel zwecks Update verläßt.
		/// 
		/// Für diesen Fall muß bei der Verarbeitung der Request-Resource geschlossen werden.
		/// Aus diesem Grund wird das Response-Objekt, der Request-Instanz mitgegeben.
		/// 
		/// </summary>
		/// <param name="uri"></param>
		/// <param name="proxyUri"></param>
		/// <param name="readFromWebCallback"></param>
		/// <param name="invokeRequiredControl"></param>
		/// <param name="timeOut"></param>
		/// <date>2008-05-21</date>
		public static void BeginReadFromWeb(Uri uri, Uri proxyUri, ReadFromWebCallbackDelegate readFromWebCallback, Control invokeRequiredControl, int timeOut)
		{

			// The timeout is in milliseconds.
			m_DefaultTimeout = timeOut;
			RequestState myRequestState = new RequestState(readFromWebCallback, invokeRequiredControl);

			try
			{

				// The proxy is assigned before the null check. For a non-HTTP uri this throws, and
				// the exception is reported as GeneralException on the calling thread.
				HttpWebRequest myHttpWebRequest = WebRequest.Create(uri) as HttpWebRequest;

				if(proxyUri != null)
				{
					WebProxy proxy = new WebProxy();
					proxy.Address = proxyUri;
					myHttpWebRequest.Proxy = proxy;
				}

				if (myHttpWebRequest != null)
				{
					// Starte den asnchonen Callback im Threadpool.
					// Als State liefere myWebRequest ein.
					myRequestState.WebRequest = myHttpWebRequest;

					// The request is started on a thread-pool thread. BeginReadFromWeb therefore
					// returns at once, and every later result arrives through the callback.
					ThreadPool.QueueUserWorkItem(new WaitCallback( ThreadStart ), myRequestState );
				}
			}
			catch (Exception generalException)
			{
				myRequestState.ReadFromWebCallback(
					ReadFromWebResultEnum.GeneralException, 
					null, 
					generalException);
			}

		}

		private static void ThreadStart(object state)
		{
			RequestState myRequestState = state as RequestState;

			if(myRequestState != null)
			{
				// Beginne den async-Request
				// State = das RequestState-Objekt

				try
				{
					IAsyncResult asyncResult = myRequestState.WebRequest.BeginGetResponse( 
						new AsyncCallback( ResponseCallback ), myRequestState );

					// sichere den asyncResult im Threadpool
					ThreadPool.RegisterWaitForSingleObject( asyncResult.AsyncWaitHandle,
						new WaitOrTimerCallback(TimeoutCallback), 
						myRequestState,
						m_DefaultTimeout,
						true);
				}
				catch (Exception generalException)
				{
					myRequestState.ReadFromWebCallback(
						ReadFromWebResultEnum.GeneralException, 
						null, 
						generalException);
				}
			}
		}

		private static void TimeoutCallback(object state, bool timedOut)
		{
			// When the response arrives in time the wait fires with timedOut false, and nothing is
			// done here.
			if (timedOut)
			{
				// Bearbeite hier ein Timeout:
				//
				// state ist asyncResult.AsyncState
				//


				RequestState myRequestState = state as RequestState;

				if(myRequestState != null)
				{
					try
					{
						// Aborting also makes any pending EndGetResponse or EndRead throw. The
						// response and read callbacks can then report their own exception result
						// after TimeOut.
						myRequestState.AbortRequest();
						myRequestState.ReadFromWebCallback(ReadFromWebResultEnum.TimeOut, null, null);
					}
					catch (Exception exception)
					{
						myRequestState.ReadFromWebCallback(ReadFromWebResultEnum.TimeOut, null, exception);
					}
				}
			}
		}

		private static void ResponseCallback(IAsyncResult asynchronousResult)
		{
			RequestState myRequestState = asynchronousResult.AsyncState as RequestState;

			if(myRequestState != null)
			{
				try
				{
					HttpWebRequest myRequest = myRequestState.WebRequest;
					// Throws a WebException for error status codes. That exception is reported as
					// ResponseCallBackException.
					myRequestState.WebResponse = (HttpWebResponse) myRequest.EndGetResponse(asynchronousResult);
					Stream responseStream = myRequestState.WebResponse.GetResponseStream();
					myRequestState.StreamResponse = responseStream;
					// Reads in chunks of BufferSize, 1024 bytes, into the shared buffer.
					// ReadCallBack continues the chain.
					responseStream.BeginRead(myRequestState.BufferRead, 0, BufferSize, 
						new AsyncCallback(ReadCallBack), myRequestState);
				}
				catch (Exception exception)
				{
					myRequestState.CloseRespone();
					myRequestState.ReadFromWebCallback(ReadFromWebResultEnum.ResponseCallBackException, null, exception);
				}
			}
		}

		private static void ReadCallBack(IAsyncResult asyncResult)
		{
			RequestState myRequestState = (RequestState)asyncResult.AsyncState;

			if(myRequestState != null)
			{
				try
				{
					Stream responseStream = myRequestState.StreamResponse;
					int read = responseStream.EndRead(asyncResult);
					// A read of zero bytes marks the end of the stream. Until then each chunk is
					// appended and the next read is started.
					if(read > 0) 
					{
						// Each chunk is decoded separately as ASCII. Non-ASCII bytes become '?',
						// so the XML is expected to be plain ASCII.
						myRequestState.RequestData.Append(
							Encoding.ASCII.GetString(myRequestState.BufferRead, 0, read));
						responseStream.BeginRead(myRequestState.BufferRead, 0, BufferSize, 
							new AsyncCallback(ReadCallBack), myRequestState);
					}
					else 
					{
						// A body of zero or one character is treated as empty. Then the stream is
						// closed without any callback.
						if(myRequestState.RequestData.Length > 1) 
						{
							StringReader myStringReader = new StringReader(myRequestState.RequestData.ToString());
							XmlSerializer mySerializer = new XmlSerializer(typeof(UpdateInformation));

							// Invalid XML throws here and is reported as ReadCallBackException.
							UpdateInformation updateInformation = mySerializer.Deserialize(myStringReader) as UpdateInformation;
							myStringReader.Close();

							myRequestState.ReadFromWebCallback(ReadFromWebResultEnum.Success, updateInformation, null);
						}
						responseStream.Close();
						myRequestState.CloseRespone();
					}
				}
				catch (Exception exception)
				{
					myRequestState.CloseRespone();
					myRequestState.ReadFromWebCallback(ReadFromWebResultEnum.ReadCallBackException, null, exception);
				}
			}
		}

		/// <summary>
		/// The signature of the result callback. updateInformation is non-null only for Success,
		/// and exception is set only on failure results.
		/// </summary>
		public delegate void ReadFromWebCallbackDelegate(ReadFromWebResultEnum result, UpdateInformation updateInformation, Exception exception);

		public enum ReadFromWebResultEnum
		{
			Success,
			GeneralException,
			ResponseCallBackException,
			ReadCallBackException,
			TimeOut,
		}

		/// <summary>
		/// Carries everything one asynchronous read needs between the thread-pool callbacks: the
		/// request, the response, the stream, the buffer and the collected text.
		/// </summary>
		private class RequestState
		{
			#region fields

			private ReadFromWebCallbackDelegate m_ReadFromWebCallbackInternal;
			private Control m_InvokeRequiredControl;
			private StringBuilder m_RequestData;
			private byte[] m_BufferRead;
			private HttpWebRequest m_WebRequest;
			private HttpWebResponse m_WebResponse;
			private Stream m_StreamResponse;

			#endregion

			#region properties

			public StringBuilder RequestData
			{
				get
				{
					return m_RequestData;
				}
			}

			public byte[] BufferRead
			{
				get
				{
					return m_BufferRead;
				}
			}

			public HttpWebRequest WebRequest
			{
				get
				{
					return m_WebRequest;
				}
				set
				{
					m_WebRequest = value;
				}
			}

			public HttpWebResponse WebResponse
			{
				get
				{
					return this.m_WebResponse;
				}
				set
				{
					this.m_WebResponse = value;
				}
			}

			public Stream StreamResponse
			{
				get
				{
					return this.m_StreamResponse;
				}
				set
				{
					this.m_StreamResponse = value;
				}
			}

			#endregion

			#region methods

			public RequestState(ReadFromWebCallbackDelegate readFromWebCallback, Control invokeRequiredControl)
			{
				m_ReadFromWebCallbackInternal = readFromWebCallback;
				m_InvokeRequiredControl = invokeRequiredControl;
				m_BufferRead = new byte[UpdateInformation.BufferSize];
				m_RequestData = new StringBuilder("");
				m_WebRequest = null;
				m_StreamResponse = null;
			}

			public void ReadFromWebCallback(ReadFromWebResultEnum result, UpdateInformation updateInformation, Exception exception)
			{
				// With no callback supplied, results are dropped silently.
				if(m_ReadFromWebCallbackInternal != null)
				{
					if(m_InvokeRequiredControl != null )
					{
						// When the control's thread differs from the current one, the call is
						// marshalled synchronously onto it. Re-entering this method then finds
						// InvokeRequired false and invokes the delegate directly.
						if(m_InvokeRequiredControl.InvokeRequired)
						{
							m_InvokeRequiredControl.Invoke(
								new ReadFromWebCallbackDelegate(ReadFromWebCallback),					
								new object[3] { result, updateInformation, exception}
								);
						}
						else
						{
							m_ReadFromWebCallbackInternal.Invoke(result, updateInformation, exception);
						}
					}
					else
					{
						m_ReadFromWebCallbackInternal.Invoke(result, updateInformation, exception);
					}
				}
			}

			public void AbortRequest()
			{
				if(this.WebRequest != null)
				{
					this.WebRequest.Abort();
				}
			}
			#endregion

			#region internal methods

			internal void CloseRespone()
			{
				if(this.WebResponse != null)
				{
					this.WebResponse.Close();
				}
			}

			#endregion
		}
		#endregion

	}
}
