/*
 * Runs a Windows service whose work happens on a background thread. OnStart sets up tracing and
 * event-log entries, then creates the terminate event and the worker thread and starts it. Worker
 * waits the pre-start delay, raises WorkerThreadStarted, then calls DoWork again and again,
 * waiting the sleep interval on the terminate event between calls. OnStop and OnShutdown set that
 * event, wait for the thread with a timeout and abort it if it overruns. StateChanged reports
 * ServiceStop, SystemShutdown or Disposed, and m_IsShuttingDown suppresses the last two kinds once
 * a shutdown has been seen. Preshutdown notifications are enabled by reflection in the constructor
 * and arrive through OnCustomCommand.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using Pelranix.Components.Extensions.Extensions;
using Pelranix.Components.Extensions.Pinvokes;
using Pelranix.Components.Extensions.Tracing;
using System.ServiceProcess;
using System.IO;

namespace Pelranix.Components.Extensions.Classes
{
    public class ServiceWithWorkerThread : ServiceBase
    {
        /// <summary>
        /// Bit flag ORed into ServiceBase's accepted-commands mask so the service control manager
        /// sends preshutdown notifications.
        /// </summary>
        const int SERVICE_ACCEPT_PRESHUTDOWN = 0x100;  // not supported under XP
        /// <summary>
        /// Control code that OnCustomCommand compares against to recognise a preshutdown
        /// notification.
        /// </summary>
        const int SERVICE_CONTROL_PRESHUTDOWN = 0xf;

        /// <summary>
        /// Set by OnShutdown, by the preshutdown control code or by the polling loop. Once true,
        /// OnStop no longer raises ServiceStop and disposal no longer raises Disposed, so
        /// subscribers see only SystemShutdown.
        /// </summary>
        bool m_IsShuttingDown = false;

        /// <summary>
        /// Created in OnStart and set back to null after each stop, so the second of OnStop and
        /// OnShutdown skips StopWorkerThread.
        /// </summary>
        Thread m_WorkerThread;

        /// <summary>
        /// Manual-reset event that asks the worker loop to end. It is created in OnStart, so
        /// StartWorkerThread and StopWorkerThread only work after OnStart has run.
        /// </summary>
        EventWaitHandle m_Terminate;
        /// <summary>
        /// Ends the polling loop of CheckShuttingDownThread. It is set by OnStop and OnShutdown and
        /// stays signalled because it is manual-reset.
        /// </summary>
        EventWaitHandle m_TerminateCheckShuttingdown = new EventWaitHandle(false, EventResetMode.ManualReset);

        String m_ServiceName;
        /// <summary>
        /// Time the worker waits on m_Terminate between two DoWork calls.
        /// </summary>
        TimeSpan m_WorkerThreadSleepInterval;

        /// <summary>
        /// Kept until OnStart, which applies these values to TraceX.
        /// </summary>
        protected TraceXLevel m_InitialTraceLevel;
        protected bool m_InitialSendTraceMails;
        protected string m_AdditionalTraceFolder;

        /// <summary>
        /// Poll period of CheckShuttingDownThread; the constructor sets it to 5 seconds.
        /// </summary>
        public TimeSpan CheckShuttingDownThread_Interval { get; set; }
        /// <summary>
        /// How long StopWorkerThread waits for the worker before aborting it; the constructor sets
        /// it to 50 seconds.
        /// </summary>
        public TimeSpan WorkerThread_StopThreadTimeoutInterval { get; set; }
        /// <summary>
        /// Sleep at the start of the worker, before WorkerThreadStarted and the first DoWork; the
        /// constructor sets it to 1 second.
        /// </summary>
        public TimeSpan WorkerThread_PraeStartDelay { get; set; }
        public enum StateChangedEnum
        {
            Unknown = 0,
            ServiceStop = 1,
            SystemShutdown = 2,
            Disposed = 3
        }
        public class StateChangedEventArgs : EventArgs
        {
            public StateChangedEnum State { get; private set; }
            public StateChangedEventArgs(StateChangedEnum _State)
            {
                State = _State;
            }
        }

        public event EventHandler<StateChangedEventArgs> StateChanged;
        /// <summary>
        /// Raised on whatever thread reports the change: a service callback, the polling loop or
        /// disposal. With no subscriber nothing happens.
        /// </summary>
        protected void OnStateChanged(StateChangedEnum _State)
        {
            if(StateChanged != null){
                StateChanged(this, new StateChangedEventArgs(_State));
            }
        }

        public class PowerEventEventArgs : EventArgs
        {
            public string Message { get; private set; }
            public PowerEventEventArgs(string _Message)
            {
                Message = _Message;
            }
        }
        public event EventHandler<PowerEventEventArgs> PowerEvent;
        /// <summary>
        /// Carries power-status names, session-change reasons and the text "SHUTDOWN" for
        /// preshutdown.
        /// </summary>
        protected void OnPowerMessageEvent(string _Message)
        {
            if(PowerEvent != null){
                PowerEvent(this, new PowerEventEventArgs(_Message));
            }
        }

        public event EventHandler<EventArgs> WorkerThreadStarted;
        /// <summary>
        /// Runs on the worker thread once, after the pre-start delay and before the first DoWork.
        /// </summary>
        protected virtual void OnWorkerThreadStarted()
        {
            if(WorkerThreadStarted != null) WorkerThreadStarted(this, new EventArgs());
        }

        [Obsolete("nur für Designtime zu nutzen")]
        public ServiceWithWorkerThread()
        {
        }
        /// <summary>
        /// The three interval defaults are set here, so callers can change them through the
        /// properties before OnStart. Tracing itself is configured only in OnStart.
        /// </summary>
        public ServiceWithWorkerThread(string serviceName, TimeSpan workerThreadSleepInterval, string additionalTraceFolder = "", TraceXLevel initialTraceLevel = TraceXLevel.Important, bool initialSendTraceMails = false)
        {
            // Defaultwerte setzen
            CheckShuttingDownThread_Interval = TimeSpan.FromSeconds(5);
            WorkerThread_PraeStartDelay = TimeSpan.FromSeconds(1);
            WorkerThread_StopThreadTimeoutInterval = TimeSpan.FromSeconds(50);

            m_ServiceName = serviceName;
            m_WorkerThreadSleepInterval = workerThreadSleepInterval;
            m_AdditionalTraceFolder = additionalTraceFolder;

            m_InitialTraceLevel = initialTraceLevel;
            m_InitialSendTraceMails = initialSendTraceMails;
            SetAcceptPreshutdown();
            Disposed += Service_Disposed;
        }

        /// <summary>
        /// Reads ServiceBase's non-public acceptedCommands field and ORs the preshutdown flag into
        /// it. If the field is not found, the thrown exception is traced and the service runs
        /// without preshutdown notifications.
        /// </summary>
        private void SetAcceptPreshutdown()
        {
            try{
                var field = typeof(ServiceBase).GetField("acceptedCommands", BindingFlags.Instance | BindingFlags.NonPublic);
                if(field == null) throw new Exception("acceptedCommands field not found");
                var value = (int)field.GetValue(this);
                field.SetValue(this, value | SERVICE_ACCEPT_PRESHUTDOWN);
            }catch(Exception ex){
                TraceX.WriteLine2(TraceXLevel.HandledException, TraceCategory.ServiceWithWorker, "Exception bei SetAcceptPreshutdown", exp: ex);
            }
        }
        /// <summary>
        /// Resets m_Terminate before starting, so a leftover signal cannot end the loop after the
        /// first DoWork. The thread is started only when its state is not Running, for example when
        /// it is still Unstarted.
        /// </summary>
        public void StartWorkerThread()
        {
            if(m_WorkerThread.ThreadState != System.Threading.ThreadState.Running){
                TraceX.WriteLine2(TraceXLevel.Informational, TraceCategory.ServiceWrapper, "StartThread begin");
                m_Terminate.Reset();
                m_WorkerThread.Start();
                TraceX.WriteLine2(TraceXLevel.Informational, TraceCategory.ServiceWrapper, "StartThread finished");
            }
        }
        /// <summary>
        /// After m_Terminate is set, the worker finishes its current DoWork and the loop ends. If
        /// DoWork takes longer than the timeout, for example 60 seconds against the default 50, the
        /// thread is aborted.
        /// </summary>
        public void StopWorkerThread()
        {
            TraceX.WriteLine2(TraceXLevel.Informational, TraceCategory.ServiceWrapper, "StopThread begin");

            m_Terminate.Set();
            if(m_WorkerThread.Join(WorkerThread_StopThreadTimeoutInterval) == false){
                m_WorkerThread.Abort();
            }
            TraceX.WriteLine2(TraceXLevel.Informational, TraceCategory.ServiceWrapper, "StopThread finished");
        }

        /// <summary>
        /// Because the loop is do-while, DoWork runs at least once, even if stop was requested
        /// during the pre-start delay. An exception from DoWork is traced and the loop goes on.
        /// WaitOne returns as soon as m_Terminate is set, so a stop does not wait out the full
        /// interval.
        /// </summary>
        private void Worker()
        {
            // hier ist der Thread, hier kommen die Aufgaben hinein
            TraceX.WriteLine2(TraceXLevel.Debug, TraceCategory.ServiceWrapper, "ClientWorker.Worker Start vor Sleep");
            Thread.Sleep(WorkerThread_PraeStartDelay);
            TraceX.WriteLine2(TraceXLevel.Debug, TraceCategory.ServiceWrapper, "ClientWorker.Worker Start nach Sleep");
            OnWorkerThreadStarted();

            TraceX.WriteLine2(TraceXLevel.Debug, TraceCategory.ServiceWrapper, "ClientWorker.Worker vor Start der While Schleife");
            do{
                try{
                    DoWork();
                }catch(Exception exp){
                    TraceX.WriteLine2(TraceXLevel.HandledException, TraceCategory.ServiceWrapper, "HandledException bei Service.DoWork", exp: exp);
                }
            }while(m_Terminate.WaitOne(m_WorkerThreadSleepInterval) == false);
        }

        /// <summary>
        /// Override point for the service's work. It is called repeatedly on the worker thread, and
        /// Worker catches and traces whatever it throws.
        /// </summary>
        protected virtual void DoWork()
        {
        }

        /// <summary>
        /// Only logs the exception. ExceptionObject need not be an Exception, so the text comes
        /// from ToString and the typed value from an "as" cast, which may be null.
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception exp = null;
            string expString = string.Empty;
            if(e.ExceptionObject != null){
                expString = e.ExceptionObject.ToString();
                exp = e.ExceptionObject as Exception;
            }
            TraceX.WriteLine2(TraceXLevel.HandledException, TraceCategory.Omdis_Oos_Service, "UNHANDLED Exception in AppDomain", expString, exp);
        }

        private void InitializeCheckShuttingDownThread()
        {
        }

        /// <summary>
        /// Polls GetSystemMetrics(SM_SHUTTINGDOWN) each interval until m_TerminateCheckShuttingdown
        /// is set. A nonzero result sets the shutdown flag and raises SystemShutdown again on every
        /// poll while it stays nonzero. The inner catch keeps the loop alive after a failed call;
        /// the outer one traces why the loop ended.
        /// </summary>
        private void CheckShuttingDownThread()
        {
            try{
                // Clears an earlier Set from a previous stop, which would otherwise end the loop
                // at once.
                m_TerminateCheckShuttingdown.Reset();

                while(m_TerminateCheckShuttingdown.WaitOne(CheckShuttingDownThread_Interval) == false){
                    try{
                        var checkResult = Pinvoke.GetSystemMetrics(Pinvoke.SystemMetric.SM_SHUTTINGDOWN);
                        if(checkResult != 0){
                            TraceX.WriteLine2(TraceXLevel.Important, TraceCategory.Omdis_Oos_Service, "Pinvoke.CheckShuttingDown im Service direkt");
                            m_IsShuttingDown = true;
                            OnStateChanged(StateChangedEnum.SystemShutdown);
                        }
                    }catch(Exception exp){
                        TraceX.WriteLine2(TraceXLevel.HandledException, TraceCategory.Omdis_Oos_Service, "HandledException bei Pinvoke.CheckShuttingDown", exp: exp);
                    }
                }
            }catch(Exception exp){
                TraceX.WriteLine2(TraceXLevel.HandledException, TraceCategory.Omdis_Oos_Service, "HandledException bei CheckShuttingDown. While Loop exited", exp: exp);
            }
        }

        protected override void OnStart(string[] args)
        {
            Thread.CurrentThread.Name = "OnStart";
            base.OnStart(args);
            TraceX.ApplicationName = m_ServiceName;
            // The path returned here is later written to the event log together with whether that
            // file exists.
            var traceFile = TraceX.AddTraceFile();
            if(string.IsNullOrWhiteSpace(m_AdditionalTraceFolder) == false){

                string directoryName = m_AdditionalTraceFolder;
                if(!Directory.Exists(directoryName)){
                    Directory.CreateDirectory(directoryName);
                }

                // The name comes from the current local time through ToFileName, so each start
                // writes a new file.
                var fileName = Path.Combine(directoryName, String.Format("Trace {0}.csv", DateTime.Now.ToFileName()));
                TraceX.AddTraceFile(fileName);
            }

            TraceX.WriteTraceHeader();

            TraceX.TraceLevel = m_InitialTraceLevel;
            TraceX.SmtpSendTraceMails = m_InitialSendTraceMails;
            TraceX.SmtpSubject = "{1} - {0}";

            if(m_InitialSendTraceMails){
                TraceX.SendTraceEmail(TraceXLevel.Important, "Start Service", m_ServiceName);
            }
            TraceX.WriteSystemDatas(TraceXLevel.Important);
            TraceX.WriteLine(TraceXLevel.Important, m_ServiceName, "TraceX Erstellung OnStart");
            TraceX.Flush();

            EventLogX.OmidsLog.WriteLogEntry(m_ServiceName + " Service started", EventLogEntryType.Information, TraceCategory.Omdis_Oos_Service);
            EventLogX.OmidsLog.WriteLogEntry("Tracefile at: " + traceFile, EventLogEntryType.Information, TraceCategory.Omdis_Oos_Service);
            EventLogX.OmidsLog.WriteLogEntry(string.Format("Tracefile exist? {0} ", File.Exists(traceFile)),
                                             EventLogEntryType.Information, TraceCategory.Omdis_Oos_Service);

            try{
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            }catch(Exception exp){
                TraceX.WriteLine2(TraceXLevel.HandledException, TraceCategory.Omdis_Oos_Service, "handled Exception bei Zuweisung von AppDomain.CurrentDomain.UnhandledException", exp: exp);
            }

            try{
                // A new event and thread are made on each start because a Thread that has finished
                // cannot be started again.
                m_Terminate = new EventWaitHandle(false, EventResetMode.ManualReset);
                m_WorkerThread = new Thread(Worker);
                m_WorkerThread.Name = "WorkerThread";
                StartWorkerThread();
            }catch(Exception exp){
                // Logs the failure to the event log and rethrows, so OnStart fails and the service
                // does not report itself as started.
                exp.PreserveStackTrace();
                EventLogX.OmidsLog.WriteLogEntry("Omdis Operating started - exception", EventLogEntryType.Error, TraceCategory.Omdis_Oos_Service, exp);
                throw;
            }
            InitializeCheckShuttingDownThread();
            TraceX.WriteLine(TraceXLevel.Debug, "Omdis Operating OnStart - end");
        }

        protected override void OnStop()
        {
            //http://msdn.microsoft.com/en-us/library/system.serviceprocess.servicebase.onstop(v=vs.71).aspx
            base.OnStop();
            EventLogX.OmidsLog.WriteLogEntry(
                "Omdis Operating stopped", EventLogEntryType.Information, TraceCategory.Omdis_Oos_Service);

            // Null when OnStart failed before creating the thread, or when OnShutdown has already
            // stopped it.
            if(m_WorkerThread != null){
                TraceX.SendTraceEmail(TraceXLevel.Important, "Stop OOS", "OOS");
                StopWorkerThread();
                m_WorkerThread = null;
            }
            // Skipped after a shutdown, because subscribers have already received SystemShutdown.
            if(m_IsShuttingDown == false){
                OnStateChanged(StateChangedEnum.ServiceStop);
            }
            // Ends the shutdown polling loop.
            m_TerminateCheckShuttingdown.Set();
        }

        protected override void OnShutdown()
        {
            base.OnShutdown();
            // Set before anything is raised, so a later OnStop or Dispose does not report
            // ServiceStop or Disposed.
            m_IsShuttingDown = true;
            TraceX.WriteLine2(TraceXLevel.Informational, TraceCategory.Omdis_Oos_Service, "OnShutdown im Service direkt");
            OnStateChanged(StateChangedEnum.SystemShutdown);

            if(m_WorkerThread != null){
                TraceX.SendTraceEmail(TraceXLevel.Important, "Stop OOS", "OOS");
                StopWorkerThread();
                m_WorkerThread = null;
            }
            m_TerminateCheckShuttingdown.Set();
            base.OnShutdown();
        }

        /// <summary>
        /// Forwards the status name through PowerEvent and returns the base class result.
        /// </summary>
        protected override bool OnPowerEvent(PowerBroadcastStatus powerStatus)
        {
            //Dieses Ereignis erscheint niemals, wenn shutdown oder abmelden erfolgt. Ausschließlich im Fall des Standby, bemerkenswerter weise auch nicht für ausschalten...
            base.OnPowerEvent(powerStatus);
            TraceX.WriteLine2(TraceXLevel.Informational, TraceCategory.Omdis_Oos_Service, "OnPowerEvent im Service direkt");
            OnPowerMessageEvent(powerStatus.ToString());
            return base.OnPowerEvent(powerStatus);
        }

        /// <summary>
        /// Session-change reasons travel through the same PowerEvent as power messages.
        /// </summary>
        protected override void OnSessionChange(SessionChangeDescription changeDescription)
        {
            base.OnSessionChange(changeDescription);
            TraceX.WriteLine2(TraceXLevel.Informational, TraceCategory.Omdis_Oos_Service, "OnSessionChange im Service direkt", changeDescription.Reason);
            OnPowerMessageEvent(changeDescription.Reason.ToString());
            base.OnSessionChange(changeDescription);
        }


        /// <summary>
        /// Preshutdown only sets the flag and raises events; the worker keeps running until OnStop
        /// or OnShutdown stops it. Any other code goes to the base class.
        /// </summary>
        protected override void OnCustomCommand(int command)
        {
            base.OnCustomCommand(command);
            TraceX.WriteLine2(TraceXLevel.Informational, TraceCategory.Omdis_Oos_Service, "OnCustomCommand im Service direkt", command);
            if(command == SERVICE_CONTROL_PRESHUTDOWN){
                m_IsShuttingDown = true;
                TraceX.WriteLine2(TraceXLevel.Informational, TraceCategory.Omdis_Oos_Service, "SERVICE_CONTROL_PRESHUTDOWN erkannt", command);
                OnPowerMessageEvent("SHUTDOWN");
                OnStateChanged(StateChangedEnum.SystemShutdown);
            } else{
                base.OnCustomCommand(command);
            }
        }

        /// <summary>
        /// Raises Disposed only when no shutdown was seen.
        /// </summary>
        private void Service_Disposed(object sender, EventArgs e)
        {
            if(m_IsShuttingDown == false){
                OnStateChanged(StateChangedEnum.Disposed);
            }
        }
    }
}
