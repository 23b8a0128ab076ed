/*
 * Starts a card payment on one of several terminal kinds and reports a single result string back
 * through the ResultReceived event. It also reads and writes terminal settings in the Pos database
 * table. PosSend checks the connection settings and the display currency, then either launches an
 * external helper or calls StartPOSTransaction, which picks a worker by DeviceID. Each worker runs
 * on its own thread, or a library callback or file watcher fires, and every path ends in
 * _sendData. _sendData stops the shared 60-second timer; when that timer fires first, it reports
 * an empty string instead. The static CurrentPos caches the default terminal, and OutputFileIndex
 * is shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using SSP1126.PcPos.BaseClasses;
using SSP1126.PcPos.Infrastructure;
using Newtonsoft.Json;
using PosInterface;
using ValdaLor.Code;
using VPCPOS;
using Sadad.PcPos.Core;
using Persistence;
using Strings;
using CardTerminals;
using PaymentTerminals;

namespace ValdaLor.Classes
{
    /// <summary>
    /// One instance holds the settings of one terminal row plus the library objects, timer and
    /// watchers used for a sale on it. The class implements ITransactionDoneHandler, so the PCPos
    /// listener can call OnTransactionDone, OnFinish, OnPosInquiryRequest and OnTitleRequest on it.
    /// </summary>
    public class Pos : ITransactionDoneHandler
    {
        #region Fields (12) 

        public int ID;
        public string Name;
        public int PSPID;
        public int DeviceID;
        public int BankID;
        public string Terminal;
        public string Acceptor;
        public string IP;
        public string Com;
        /// <summary>
        /// Selects the link kind checked in PosSend: 1 and 3 need IP, 2 and 4 need Com, and any
        /// other value fails at once with an empty result.
        /// </summary>
        public int ConType;
        public int MethodID;
        /// <summary>
        /// Stored as an integer; GetDefault and SetDefault treat the value 1 as the default
        /// terminal.
        /// </summary>
        public int Default;
        public bool Status;
        /// <summary>
        /// Path of the file the external helper writes its answer to; PosSend sets it only on the
        /// helper path.
        /// </summary>
        public string OutputFile;
        /// <summary>
        /// Static, so every Pos draws from one rotating sequence of output names, PosOut0 to
        /// PosOut9.
        /// </summary>
        private static int OutputFileIndex = 0;
        private SSP1126.PcPos.BaseClasses.PcPosFactory BankPosObject;
        private PosInterface.PCPos Pcpos1;
        private PaymentTerminal SadadObject;
        private System.Windows.Forms.Timer timer1;
        private FileSystemWatcher FileWatch = null;
        /// <summary>
        /// Backing delegate for ResultReceived; _sendData invokes it directly, so handlers run on
        /// whichever thread produced the result, such as a worker thread or a watcher callback.
        /// </summary>
        private ResultReceivedHandler ResultReceivedEvent;
        /// <summary>
        /// Cached default terminal, filled lazily by the parameterless CreateCopy and kept for the
        /// rest of the process.
        /// </summary>
        public static Pos CurrentPos = null;
        public event ResultReceivedHandler ResultReceived
        {
            add { ResultReceivedEvent += value; }
            remove { ResultReceivedEvent -= value; }
        }
        private FileSystemWatcher fileSystemWatcher1 = null;

        #endregion Fields 

        #region Constructors (3) 

        public Pos()
            : this(0, "")
        {
        }

        /// <summary>
        /// Folder prefix that LogFileWorker puts in front of the request file it writes.
        /// </summary>
        string DirCache = @"\BankPos";
        /// <summary>
        /// Folder that LogFileWorker's watcher observes for the response file.
        /// </summary>
        string DirSSPPOS = @"\SSPPPOS";
        /// <summary>
        /// Every instance, including each one built by newPos or CreateCopy, creates its own timer,
        /// bank factory, PCPos listener on port 17000 and payment terminal, and hooks their result
        /// callbacks to this object.
        /// </summary>
        public Pos(int id, string name)
        {
            ID = id;
            Name = name;
            timer1 = new System.Windows.Forms.Timer();
            // 60000 ms is the timeout: if no result arrives within 60 seconds of timer1.Start, the
            // Tick handler reports an empty result.
            timer1.Interval = 60000;
            timer1.Tick += new System.EventHandler(this.timer1_Tick_1);
            BankPosObject = new SSP1126.PcPos.BaseClasses.PcPosFactory();
            BankPosObject.PosResultReceived += new SSPPosResultReceivedDelegate(BankPosResultReceived);
            Pcpos1 = new PosInterface.PCPos(17000);
            Pcpos1.ListenPos(this);
            SadadObject = new PaymentTerminal();
            SadadObject.OnFinished(new PaymentTerminal.ResponseHandler(SadadFinished));
        }

        #endregion Constructors 

        #region Methods (36) 

        // Public Methods (16) 

        public static Pos CreateCopy()
        {
            // The database is read at most once here; later calls reuse the cached CurrentPos even
            // if the default row changes afterwards.
            if (CurrentPos == null)
                CurrentPos = GetDefault();

            // With no default row, callers get a blank Pos with ID 0 and an empty name.
            if (CurrentPos == null)
                return new Pos();

            // Copies only the persisted settings; Acceptor and OutputFile are not copied, and the
            // new object gets fresh listeners from its constructor.
            return new Pos
            {
                ID = CurrentPos.ID,
                Name = CurrentPos.Name,
                MethodID = CurrentPos.MethodID,
                PSPID = CurrentPos.PSPID,
                DeviceID = CurrentPos.DeviceID,
                ConType = CurrentPos.ConType,
                IP = CurrentPos.IP,
                Com = CurrentPos.Com,
                Terminal = CurrentPos.Terminal,
                BankID = CurrentPos.BankID,
                Default = CurrentPos.Default,
                Status = CurrentPos.Status
            };
        }

        /// <summary>
        /// pos must not be null, because each member is read from it without a check.
        /// </summary>
        public static Pos CreateCopy(Pos pos)
        {
            return new Pos
            {
                ID = pos.ID,
                Name = pos.Name,
                MethodID = pos.MethodID,
                PSPID = pos.PSPID,
                DeviceID = pos.DeviceID,
                ConType = pos.ConType,
                IP = pos.IP,
                Com = pos.Com,
                Terminal = pos.Terminal,
                BankID = pos.BankID,
                Default = pos.Default,
                Status = pos.Status
            };
        }

        /// <summary>
        /// Single exit for every result. The timer is stopped first so a later timeout cannot
        /// report a second, empty result. With no subscriber the result is dropped; an empty result
        /// is passed on as is, and any other result is passed through data().
        /// </summary>
        void _sendData(string result)
        {
            timer1.Stop();

            if (ResultReceivedEvent != null)
            {
                if (String.IsNullOrEmpty(result))
                {
                    ResultReceivedEvent("");
                    return;
                }

                ResultReceivedEvent(data(result));
            }
        }

        /// <summary>
        /// Lowercases the text and, when it contains a blank line, keeps only the body between the
        /// blank line and the first "--". Example: "Head\n\nABCxyz--tail" lowercases to
        /// "head\n\nabcxyz--tail", the blank line is found at index 4, Substring(9) gives
        /// "xyz--tail" (the 5 skipped characters are the two newlines and "abc"), and the cut at
        /// "--" leaves "xyz". Text without a blank line comes back only lowercased and trimmed.
        /// </summary>
        string data(string str)
        {
            str = str.ToLower();

            int i1 = str.IndexOf("\n\n");
            if (i1 >= 0)
            {
                str = str.Substring(i1 + 5);
                int i2 = str.IndexOf("--");
                if (i2 >= 0)
                    str = str.Substring(0, i2);
            }
            return str.Trim();
        }

        /// <summary>
        /// Fires when a started timer runs out before any result; reports an empty string to mean
        /// that nothing came back.
        /// </summary>
        void timer1_Tick_1(object sender, EventArgs e)
        {
            _sendData("");
        }

        /// <summary>
        /// Entry point for a sale. Each failed precondition reports an empty string at once rather
        /// than throwing, so the caller always gets exactly one ResultReceived call from these
        /// checks.
        /// </summary>
        public void PosSend(double price)
        {
            if (ConType == 1 || ConType == 3)
            {
                if (String.IsNullOrEmpty(IP))
                {
                    _sendData("");
                    return;
                }
            }
            else if (ConType == 2 || ConType == 4)
            {
                if (String.IsNullOrEmpty(Com))
                {
                    _sendData("");
                    return;
                }

                // A serial link also needs at least one serial port on the machine, or the sale is
                // refused before any device code runs.
                if (SerialPort.GetPortNames().Length == 0)
                {
                    _sendData("");
                    return;
                }
            }
            else
            {
                _sendData("");
                return;
            }

            // Only the two listed currency codes are accepted; any other currency reports an empty
            // result.
            if (Utils.DisplayData.Currency != "EGP" && Utils.DisplayData.Currency != "ЕГП")
            {
                _sendData("");
                return;
            }

            // Only the "EGP" spelling scales the amount: 12.5 becomes 125. The other accepted
            // spelling keeps the amount unchanged.
            if (Utils.DisplayData.Currency == "EGP")
                price = price * 10;

            // Runs after the scaling, so with "EGP" a price of -0.5 becomes -5 and is then
            // replaced by 10000. DeviceID 1 keeps its negative amount, which PcPosWorker treats as
            // a connection test.
            if (price <= -1 && DeviceID != 1)
                price = 10000;

            // DeviceID 1 with MethodID above 1 goes through the external helper instead of the
            // in-process library.
            if (DeviceID == 1 && MethodID > 1)
            {
                OutputFile = String.Format(@"\Temp\PosOut{0}.txt", OutputFileIndex);
                // The pre-increment is stored and then reduced modulo 10, so index 9 wraps to 0
                // and the names cycle through ten files.
                OutputFileIndex = ++OutputFileIndex % 10;
                run(price, @"\POSNet\postran222.exe");
            }
            else
                StartPOSTransaction(price);
        }

        // Private Methods (20) 

        void StartPOSTransaction(double price)
        {
            // The cases follow the ids in PosDeviceList. Any other DeviceID starts nothing and
            // sends no result. For cases 3 and 4, a ConType with no matching branch also starts
            // nothing.
            switch (DeviceID)
            {
                case 1:
                    BankPos(price);
                    break;
                case 2: // Payment Sad
                    PaymentSad(price);
                    break;
                case 3: // Debit Purch
                    if (ConType == 1 || ConType == 2)
                        DebitPNA(price);
                    else if (ConType == 3)
                        TcpDebitPNA(price);
                    break;
                case 4: // Debit Visa
                    if (ConType == 1 || ConType == 2)
                        DebitVISA(price);
                    else if (ConType == 3 || ConType == 4)
                        TcpDebitVisa(price);
                    break;
                case 5: // Sadad Newland
                    SadadNewLand(price);
                    break;
                case 6: // Lion
                    DirectLionPaySapPOS(price);
                    break;
                case 7: // HPS
                    DirectHpsPOS(price);
                    break;
                case 8:
                    DirectE2C2P(price);
                    break;
            }
        }

        /// <summary>
        /// Runs the helper program with eight space-separated arguments in this order: PSPID,
        /// DeviceID, Terminal, ConType, IP, Com, Amount and OutputFile. The helper's answer arrives
        /// through the file watcher and PosTran_output_Changed.
        /// </summary>
        void run(double Amount, string exePath)
        {
            // Empty settings are filled in on the object itself, so the placeholder values remain
            // in Terminal, IP and Com after the call.
            Terminal += String.IsNullOrEmpty(Terminal) ? "11111111" : "";
            IP += String.IsNullOrEmpty(IP) ? "127.0.0.1" : "";
            Com += String.IsNullOrEmpty(Com) ? "COM1" : "";
            // The watcher is set up before the process starts, so a file written right away still
            // raises Changed. Only the file name of OutputFile is used as the filter.
            FileWatch = new FileSystemWatcher();
            FileWatch.Path = Path.GetDirectoryName(Application.ExecutablePath);
            FileWatch.Filter = Path.GetFileName(OutputFile);
            FileWatch.EnableRaisingEvents = true;
            FileWatch.Changed += new FileSystemEventHandler(PosTran_output_Changed);
            Process oProcess = new Process();
            oProcess.StartInfo.FileName = exePath;
            oProcess.StartInfo.Arguments = String.Format("{0} {1} {2} {3} {4} {5} {6} {7}",
                                                       PSPID, DeviceID, Terminal, ConType, IP, Com, Amount, OutputFile);
            oProcess.StartInfo.UseShellExecute = false;
            oProcess.StartInfo.CreateNoWindow = true;
            try
            {
                // If the launch fails, the exception text is the result and the timer is never
                // started.
                oProcess.Start();
            }
            catch (Exception ex)
            {
                _sendData(ex.Message);
                return;
            }
            // From here on the 60-second timer bounds the wait for the output file.
            timer1.Start();
        }

        /// <summary>
        /// The helper may raise Changed more than once. A read that fails because the file is still
        /// being written waits for a later event; after the first full read the file is deleted,
        /// so a later event finds no file and reports nothing.
        /// </summary>
        void PosTran_output_Changed(object source, FileSystemEventArgs e)
        {
            string results = "";
            try
            {
                StreamReader a = new StreamReader(OutputFile);
                // Newlines are removed before _sendData, so data() never finds a blank line in
                // this text and returns it only lowercased and trimmed.
                results = (a.ReadToEnd()).Replace("\n", "");
                a.Close();
            }
            catch (IOException)
            {
                // The file is still being written or is already gone; a later event reads it.
                results = null;
                return;
            }
            catch (Exception ex1)
            {
                // On any other read failure the return still runs the finally block, so the
                // exception text is what gets reported.
                results = ex1.Message;
                return;
            }
            finally
            {
                if (results != null)
                {
                    timer1.Stop();
                    _sendData(results);

                    try
                    {
                        File.Delete(OutputFile);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Splits a "host:port" setting. "host:8000" gives {"host","8000"}, and a value without a
        /// colon gives a one-element array. Callers then fall back to their own default port.
        /// </summary>
        string[] iFrame(string ip)
        {
            if (!IP.Contains(":"))
                return new string[] { ip };
            else
                return ip.Split(':');
        }

        /// <summary>
        /// The purchase runs on a new thread through PcPosWorker; with the async mode chosen here
        /// the answer comes back through PosResultReceived and BankPosResultReceived.
        /// </summary>
        void BankPos(double Amount)
        {
            PcPosWorker Obj = new PcPosWorker();
            Obj.Amount = Amount;
            Obj.Owner = this;
            // ConType 1 uses the whole IP text for the LAN link and 2 uses Com; other values leave
            // the factory's link as it was.
            if (ConType == 1)
                BankPosObject.SetLan(IP);
            else if (ConType == 2)
                BankPosObject.SetCom(Com);
            BankPosObject.Initialization(SSP1126.PcPos.Infrastructure.ResponseLanguage.Persian, 3, SSP1126.PcPos.Infrastructure.AsyncType.Async);
            Thread WTimer1 = new Thread(Obj.Run);
            WTimer1.Start();
        }

        /// <summary>
        /// Reports only the response description of the bank library's result.
        /// </summary>
        private void BankPosResultReceived(SSP1126.PcPos.Infrastructure.PosResult obj)
        {
            _sendData(obj.ResponseDescription);
        }

        /// <summary>
        /// Replaces the PCPos listener built in the constructor with one on the port given in IP,
        /// or 17000 when IP has no port. Results come back through OnTransactionDone and OnFinish.
        /// </summary>
        void PaymentSad(double Amount)
        {
            string[] ips = iFrame(IP);
            if (ips.Length > 1)
                Pcpos1 = new PosInterface.PCPos(int.Parse(ips[1]));
            else
                Pcpos1 = new PosInterface.PCPos(17000);
            Pcpos1.ListenPos(this);
            // LAN uses only the host part of IP. Serial runs at 115200 baud. Any other ConType
            // starts the payment without an Init call.
            if (ConType == 1)
                Pcpos1.InitLAN(ips[0]);
            else if (ConType == 2)
                Pcpos1.InitSerial(Com, 115200);
            Pcpos1.DoASyncPayment(Amount.ToString(), "", "", DateTime.Now, this);
        }

        /// <summary>
        /// Library callback; the message is prefixed so listeners can tell it apart from a
        /// transaction result.
        /// </summary>
        public void OnFinish(string message)
        {
            _sendData("Message: " + message);
        }

        /// <summary>
        /// Called by the listener when a device asks for a payment. It starts a payment toward the
        /// requesting address, with the received data as the amount, and reports the request text
        /// right away instead of waiting for the outcome.
        /// </summary>
        public void OnPosInquiryRequest(string data, string ip)
        {
            Pcpos1.InitLAN(ip);
            Pcpos1.DoASyncPayment(data, "", "Demo03", DateTime.Now, this);
            _sendData("Ip:" + ip + " data:" + data);
        }

        /// <summary>
        /// The title and the 3–6 character limits are returned unchanged on every request.
        /// </summary>
        public PosInquiryTitleResponseModel OnTitleRequest()
        {
            return new PosInquiryTitleResponseModel { Title = "Demo03", MinimumCharacter = 3, MaximumCharacter = 6 };
        }

        /// <summary>
        /// result is turned into text through string concatenation, so the reported string depends
        /// on how TransactionResult formats itself.
        /// </summary>
        public void OnTransactionDone(TransactionResult result)
        {
            _sendData("Transaction Done:" + result);
        }

        /// <summary>
        /// The worker connects, waits for the library's synchronous result and reports it; no timer
        /// is started on this path.
        /// </summary>
        void DebitPNA(double Amount)
        {
            PosPcV3Worker Obj = new PosPcV3Worker();
            Obj.Owner = this;
            Obj.Amount = Amount;
            Thread WTimer1 = new Thread(Obj.Run);
            WTimer1.Start();
        }

        #region TCP POS

        /// <summary>
        /// Same flow as DebitPNA but over a raw TCP JSON exchange in TcpWorker.
        /// </summary>
        void TcpDebitPNA(double Amount)
        {
            TcpWorker Obj = new TcpWorker();
            Obj.Owner = this;
            Obj.Amount = Amount;
            Thread WTimer1 = new Thread(Obj.Run);
            WTimer1.Start();
        }

        #endregion TCP POS

        /// <summary>
        /// Starts the timeout before the worker writes its request file; the answer arrives through
        /// LogOutput_Changed, and a missing answer ends as an empty result after 60 seconds.
        /// </summary>
        void TcpDebitVisa(double Amount)
        {
            LogFileWorker Obj = new LogFileWorker();
            Obj.Owner = this;
            Obj.Amount = Amount;
            timer1.Start();
            Thread WTimer1 = new Thread(Obj.Run);
            WTimer1.Start();
        }

        /// <summary>
        /// Handles the response file for TcpDebitVisa. One marker in the text turns the result into
        /// a fixed message; otherwise the text up to a second marker is reported, or the whole text
        /// when that marker is absent. The file is deleted in every case.
        /// </summary>
        void LogOutput_Changed(object source, FileSystemEventArgs e)
        {
            timer1.Stop();
            try
            {
                StreamReader reader = new StreamReader(e.FullPath);
                string results = reader.ReadToEnd();
                reader.Close();
                if (results.ToLower().Contains(StringTable.DecodeString(-1351549043 ^ -1351408467)))
                {
                    _sendData(StringTable.DecodeString(-868877993 ^ -868863869));
                }
                else
                {
                    int end = results.ToLower().IndexOf(StringTable.DecodeString(491680501 >> 1 ^ 245686854));
                    if (end < 0)
                        end = results.Length;
                    _sendData(results.Substring(0, end));
                }
            }
            catch (Exception ex)
            {
                _sendData(ex.Message);
            }
            finally
            {
                try
                {
                    File.Delete(e.FullPath);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The timer runs while PaymentTerminalWorker sends; the answer comes through
        /// SadadFinished, which the constructor registered with OnFinished.
        /// </summary>
        void DebitVISA(double Amount)
        {
            PaymentTerminalWorker Obj = new PaymentTerminalWorker();
            Obj.Amount = Amount;
            Obj.Owner = this;
            timer1.Start();
            // ConType 1 uses Ethernet with the host from IP and port 1362 when none is given;
            // ConType 2 uses the serial port in Com.
            if (ConType == 1)
            {
                SadadObject.SetPortType(PaymentTerminal.ConnectionKind.Ethernet);
                string[] ips = iFrame(IP);
                if (ips.Length > 1)
                {
                    SadadObject.SetIPAddress(ips[0]);
                    SadadObject.SetPortNumber(int.Parse(ips[1]));
                }
                else
                {
                    SadadObject.SetIPAddress(ips[0]);
                    SadadObject.SetPortNumber(1362);
                }
            }
            else if (ConType == 2)
            {
                SadadObject.SetPortType(PaymentTerminal.ConnectionKind.SerialPort);
                SadadObject.SetComPortName(Com);
            }
            SadadObject.Amount = Obj.Amount.ToString();
            Thread WTimer1 = new Thread(Obj.Run);
            WTimer1.Start();
        }

        /// <summary>
        /// The result argument is not used; the outcome is read again from the terminal object. A
        /// non-numeric transaction code leaves code at 0 before it is turned into text.
        /// </summary>
        private void SadadFinished(string result)
        {
            int code = 0;
            int.TryParse(SadadObject.SadadResponse().GetTrxnResp(), out code);
            _sendData(SadadObject.SadadResponse().ResponseText(code));
        }
        /// <summary>
        /// Runs the VPCPOS message exchange in VpcPosWorker on a new thread; that worker reports
        /// every outcome itself.
        /// </summary>
        void DirectE2C2P(double Amount)
        {
            VpcPosWorker Obj = new VpcPosWorker();
            Obj.Owner = this;
            Obj.Amount = Amount;
            Thread WTimer1 = new Thread(Obj.Run);
            WTimer1.Start();
        }
        /// <summary>
        /// PcPosLibraryWorker connects on port 7000 by default and reports the outcome of a
        /// synchronous sale.
        /// </summary>
        void DirectLionPaySapPOS(double Amount)
        {
            PcPosLibraryWorker Obj = new PcPosLibraryWorker();
            Obj.Owner = this;
            Obj.Amount = Amount;
            Thread WTimer1 = new Thread(Obj.Run);
            WTimer1.Start();

        }

        /// <summary>
        /// The worker is handed a configured client rather than this object; the result comes back
        /// only through HpsResponse. LAN falls back to port 1362 when IP has no port.
        /// </summary>
        void DirectHpsPOS(double Amount)
        {
            CardTerminalWorker Obj = new CardTerminalWorker();
            Obj.Amount = Amount;
            Obj.Device = new PosTerminalClient();
            if (ConType == 1)
            {
                Obj.Device.SetTransport(PosTerminalClient.TransportKind.LAN);
                string[] ips = iFrame(IP);
                if (ips.Length > 1)
                {
                    Obj.Device.SetHost(ips[0]);
                    Obj.Device.SetPort(int.Parse(ips[1]));
                }
                else
                {
                    Obj.Device.SetHost(ips[0]);
                    Obj.Device.SetPort(1362);
                }
            }
            else if (ConType == 2)
            {
                Obj.Device.SetTransport(PosTerminalClient.TransportKind.SERIAL);
                Obj.Device.SetPortName(Com);
            }
            // The amount text is set here, before the thread starts; CardTerminalWorker overwrites
            // it only when the amount is negative.
            Obj.Device.Amount = Obj.Amount.ToString();
            Obj.Device.AddResponseHandler(new PosTerminalClient.ResponseHandler(HpsResponse));
            Thread WTimer1 = new Thread(Obj.Run);
            WTimer1.Start();
        }

        private void HpsResponse(string result)
        {
            _sendData(result);
        }
        /// <summary>
        /// SadadWorker performs a synchronous sale on port 8888 by default and reports the status
        /// text.
        /// </summary>
        void SadadNewLand(double Amount)
        {
            SadadWorker Obj = new SadadWorker();
            Obj.Owner = this;
            Obj.Amount = Amount;
            Thread WTimer1 = new Thread(Obj.Run);
            WTimer1.Start();
        }
        #endregion Private Methods 

        #region Public Methods (13) 

        /// <summary>
        /// status null lists every row; otherwise only rows with that status, written into the SQL
        /// as the bool's text. useDefaultOrder puts the default terminal first and then sorts by
        /// name; otherwise active rows come first. The shared connection is closed before
        /// returning.
        /// </summary>
        public static List<Pos> GetList(bool? status, bool useDefaultOrder)
        {
            List<Pos> items = new List<Pos>();

            Utils.OpenConnection();
            OleDbDataReader dr = new OleDbCommand(
                        "SELECT * "
                        + "FROM Pos "
                        + (!status.HasValue ? "" : String.Format(" WHERE [Status] = {0}", status))
                        + (useDefaultOrder ? " Order By [Default] DESC, [Name]" : " Order By [Status] DESC, [Name]"),
                        DatabaseHelper.Connection).ExecuteReader();
            while (dr.Read())
            {
                Pos pos = newPos(dr);
                items.Add(pos);
            }
            dr.Close();
            DatabaseHelper.Connection.Close();
            return items;
        }

        /// <summary>
        /// Returns null when no row has this id.
        /// </summary>
        public static Pos Get(int id)
        {
            Pos pos = null;

            Utils.OpenConnection();
            OleDbDataReader dr = new OleDbCommand(String.Format("SELECT * FROM Pos Where [ID] = {0}", id), DatabaseHelper.Connection).ExecuteReader();
            if (dr.Read())
                pos = newPos(dr);
            dr.Close();
            DatabaseHelper.Connection.Close();
            return pos;
        }

        /// <summary>
        /// Returns the first row with Default = 1, or null when there is none.
        /// </summary>
        public static Pos GetDefault()
        {
            Pos pos = null;

            Utils.OpenConnection();
            OleDbDataReader dr = new OleDbCommand("SELECT * FROM Pos Where [Default] = 1", DatabaseHelper.Connection).ExecuteReader();
            if (dr.Read())
                pos = newPos(dr);
            dr.Close();
            DatabaseHelper.Connection.Close();
            return pos;
        }

        /// <summary>
        /// Clears the flag on every row and then sets it on one, so at most one default remains. An
        /// unknown id leaves no default at all.
        /// </summary>
        public static void SetDefault(int id)
        {
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand("UPDATE Pos SET [Default] = False");
            DatabaseHelper.ExecuteCommand(String.Format("UPDATE Pos SET [Default] = 1 WHERE [ID] = {0}", id));
            DatabaseHelper.Connection.Close();
        }

        public static void SetStatus(int id, bool status)
        {
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand(String.Format("UPDATE Pos SET [Status] = {0} WHERE [ID] = {1}", status, id));
            DatabaseHelper.Connection.Close();
        }

        /// <summary>
        /// Default and Status are written only here; Update leaves both untouched.
        /// </summary>
        public static int Insert(Pos item)
        {
            return DatabaseHelper.InsertWithNextId(itemDBQueries(item, false), "Pos");
        }

        /// <summary>
        /// Changes the settings columns only; use SetDefault and SetStatus to change the flags.
        /// </summary>
        public static int Update(Pos item)
        {
            return DatabaseHelper.UpdateRecord(itemDBQueries(item, true), "Pos");
        }

        public static void Delete(int id)
        {
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand(string.Format("DELETE FROM Pos WHERE [ID] = {0}", id));
            DatabaseHelper.Connection.Close();
        }

        /// <summary>
        /// The name must not be null because it is trimmed before the lookup.
        /// </summary>
        public static bool CheckDuplicate(int id, string name)
        {
            return DatabaseHelper.RecordExists("Pos", "Name", name.Trim(), "ID", id);
        }

        #endregion Public Methods 
        #region Private Methods (7) 

        public static bool HasInitPos = false;

        /// <summary>
        /// The two purchase method labels offered to the user.
        /// </summary>
        public static string[] MethodList = new string[]
            { 
                "شراء",
                "شراء عن طريق بطاقة خدمات الشركات"
            };

        /// <summary>
        /// Device ids 1–8 match the cases in StartPOSTransaction; the device labels are listed
        /// here.
        /// </summary>
        public static PosDevice[] PosDeviceList = new PosDevice[]
            { 
                new PosDevice(1, "Payment (Bank)"),
                new PosDevice(2, "Payment (بنيان)"),
                new PosDevice(3, "Debit Purch"),
                new PosDevice(4, "Debit Visa"),
                new PosDevice(5, "Sadad NewLand Veltora"),
                new PosDevice(6, "Lion Veltora"),
                new PosDevice(7, "HPS Veltora"),
                new PosDevice(8, "Demo EGP")
            };

        /// <summary>
        /// Each row builds a full Pos, so the constructor's timer and listeners are created for
        /// every item read. A NULL in an integer or Status column fails the cast.
        /// </summary>
        static Pos newPos(OleDbDataReader dr)
        {
            return new Pos
            {
                ID = (int)dr["ID"],
                Name = dr["Name"].ToString(),
                MethodID = (int)dr["MethodID"],
                Terminal = dr["Terminal"].ToString(),
                Com = dr["Com"].ToString(),
                IP = dr["IP"].ToString(),
                ConType = (int)dr["ConType"],
                DeviceID = (int)dr["DeviceID"],
                PSPID = (int)dr["PSPID"],
                BankID = (int)dr["BankID"],
                Default = (int)dr["Default"],
                Status = (bool)dr["Status"]
            };
        }

        /// <summary>
        /// Name, Com, IP and Terminal must not be null, because each one is trimmed.
        /// </summary>
        static List<DBQueryField> itemDBQueries(Pos item, bool update)
        {
            List<DBQueryField> fields = new List<DBQueryField>();
            fields.Add(new DBQueryField("ID", item.ID, DBDataType.Integer));
            fields.Add(new DBQueryField("Name", item.Name.Trim(), DBDataType.String));
            fields.Add(new DBQueryField("MethodID", item.MethodID, DBDataType.Integer));
            fields.Add(new DBQueryField("PSPID", item.PSPID, DBDataType.Integer));
            fields.Add(new DBQueryField("DeviceID", item.DeviceID, DBDataType.Integer));
            fields.Add(new DBQueryField("ConType", item.ConType, DBDataType.Integer));
            fields.Add(new DBQueryField("Com", item.Com.Trim(), DBDataType.String));
            fields.Add(new DBQueryField("IP", item.IP.Trim(), DBDataType.String));
            fields.Add(new DBQueryField("BankID", item.BankID, DBDataType.Integer));
            fields.Add(new DBQueryField("Terminal", item.Terminal.Trim(), DBDataType.String));

            // updateFields refers to the same list as fields, so the two entries added for an
            // insert appear in the returned list.
            List<DBQueryField> updateFields = fields;
            if (!update)
            {
                updateFields.Add(new DBQueryField("Default", item.Default, DBDataType.Integer));
                updateFields.Add(new DBQueryField("Status", item.Status, DBDataType.Boolean));
            }

            return updateFields;
        }

        #region New Code
        /// <summary>
        /// Runs on its own thread for BankPos. A negative amount runs only a connection test, and
        /// the answer arrives through the factory's event.
        /// </summary>
        private class PcPosWorker
        {
            public double Amount;
            public Pos Owner;
            public void Run()
            {
                if (Amount < 0)
                {
                    Owner.BankPosObject.ConnectionTest();
                }
                else
                {
                    Owner.BankPosObject.PcStarterPurchase(Amount.ToString(StringTable.DecodeString(262291357 ^ 262289473)), "", "", "", "", "", "", -1, null, -1);
                }
            }
        }
        /// <summary>
        /// Sends one JSON purchase command over TCP and maps the ResponseCode in the reply. For
        /// Amount 150 the request is
        /// {"CommandID":571,"ReferenceNumber":"0","Amount":150,"ApprovalCode":0}. The port defaults
        /// to 1024.
        /// </summary>
        private class TcpWorker
        {
            public Pos Owner;
            public double Amount;

            public void Run()
            {
                TcpClient client = null;
                try
                {
                    ServicePointManager.Expect100Continue = false;
                    Byte[] data = new Byte[10025];
                    string[] ips = Owner.iFrame(Owner.IP);
                    if (ips.Length > 1)
                        client = new TcpClient(ips[0], int.Parse(ips[1]));
                    else
                        client = new TcpClient(ips[0], 1024);
                    // The user sees a message box here and no result is sent to ResultReceived.
                    if (!client.Connected)
                    {
                        MessageBox.Show(" Ip and port not found  ");
                        return;
                    }

                    NetworkStream stream = client.GetStream();
                    string xmlString = "{\"CommandID\":571,\"ReferenceNumber\":\"0\"";
                    xmlString = string.Format("{0},\"Amount\":{1}", xmlString, Amount.ToString());
                    xmlString = xmlString + ",\"ApprovalCode\":0}";

                    // Send the message to the connected TcpServer. 
                    Byte[] sendBytes = Encoding.ASCII.GetBytes(xmlString);
                    stream.Write(sendBytes, 0, sendBytes.Length);

                    // Receive the TcpServer.response.
                    stream.ReadTimeout = 180000;// 180 sec
                    // A single read of up to 10025 bytes, waiting at most 180 seconds, is taken as
                    // the whole reply.
                    stream.Read(data, 0, data.Length);
                    var dict = JsonConvert.DeserializeObject<Dictionary<string, string>>(System.Text.Encoding.UTF8.GetString(data).ToString());
                    string ResposneCode = "";
                    // A reply without a ResponseCode key leaves the code empty, which
                    // Pos_ResponseText turns into "Unknown Error".
                    foreach (KeyValuePair<string, string> kvp in dict)
                        if (kvp.Key == "ResponseCode")
                            ResposneCode = kvp.Value;

                    Owner._sendData(Owner.Pos_ResponseText(ResposneCode));
                    client.Close();
                }
                catch
                {
                    try
                    {
                        Owner._sendData("An unknown error has occurred");
                        if (client != null)
                            try { client.Close(); }
                            catch { }
                    }

                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Synchronous sale through the POS_PC_v3 library. ConType 1 uses TCP on the IP host with
        /// port 1024 by default; every other value uses the serial port at 9600 baud. The socket
        /// receive timeout is 60 seconds.
        /// </summary>
        private class PosPcV3Worker
        {
            public Pos Owner;
            public double Amount;

            public void Run()
            {
                POS_PC_v3.Transaction.Connection POSPC_v3_Connection = new POS_PC_v3.Transaction.Connection();
                POSPC_v3_Connection.POSPC_TCPCOMMU_SocketRecTimeout = 60000;
                if (Owner.ConType == 1)
                {
                    POSPC_v3_Connection.CommunicationType = "TCP";
                    string[] ips = Owner.iFrame(Owner.IP);
                    POSPC_v3_Connection.POS_IP = ips[0];
                    POSPC_v3_Connection.POS_PORTtcp = ips.Length > 1 ? int.Parse(ips[1]) : 1024;
                }
                else
                {
                    POSPC_v3_Connection.CommunicationType = "SERIALPORT";
                    POSPC_v3_Connection.PC_PORT_Name = Owner.Com;
                    POSPC_v3_Connection.PC_PORT_BaudRate = 9600;
                }
                try
                {
                    POS_PC_v3.Transaction POS_PC_v3_Payment = new POS_PC_v3.Transaction(POSPC_v3_Connection);
                    POS_PC_v3.Result POS_PC_v3_Result = POS_PC_v3_Payment.Debits_Goods_And_Service("Purch", "", "Purch_demo03", Amount.ToString(), "", "", "");
                    // The library's return code goes through Pos_ResponseText, so 100 is reported
                    // as "Approval".
                    Owner._sendData(Owner.Pos_ResponseText(POS_PC_v3_Result.ReturnCode.ToString()));
                }
                catch (Exception ex)
                {
                    Owner._sendData(ex.Message);
                }
            }
        }
        /// <summary>
        /// Asks for the sale through files: it watches for a response file named from fixed parts
        /// and the current time, then writes the request text to a file. LogOutput_Changed reads
        /// the answer.
        /// </summary>
        private class LogFileWorker
        {
            public Pos Owner;
            public double Amount;

            public void Run()
            {
                string fileName = StringTable.DecodeString(-551701637 ^ -789569175 ^ 266830940)
                        + DateTime.Now.ToString(StringTable.DecodeString((891197300 + 508908641) ^ 1399930465))
                        + StringTable.DecodeString(-261490813 ^ -261889575);
                Owner.fileSystemWatcher1 = new FileSystemWatcher();
                Owner.fileSystemWatcher1.Path = Owner.DirSSPPOS;
                Owner.fileSystemWatcher1.Filter = Path.GetFileName(fileName);
                Owner.fileSystemWatcher1.EnableRaisingEvents = true;
                Owner.fileSystemWatcher1.Changed += new FileSystemEventHandler(Owner.LogOutput_Changed);

                // The request starts with the amount; then it gets either a LAN block with host
                // and port, taken from IP or with a fixed port part when IP has none, or a serial
                // block with Com.
                string request = StringTable.DecodeString(579874084 ^ 580533058) + Amount.ToString();
                if (Owner.ConType == 1 || Owner.ConType == 3)
                {
                    request += StringTable.DecodeString(-2005005037 << 6 ^ 529093304);
                    string[] ips = Owner.iFrame(Owner.IP);
                    if (ips.Length > 1)
                    {
                        request += StringTable.DecodeString(819603054 << 1 ^ 1639864908) + ips[0];
                        request += StringTable.DecodeString(473641298 << 5 ^ -2022949666) + ips[1];
                    }
                    else
                    {
                        request += StringTable.DecodeString(-583195304 ^ -583584824) + Owner.IP;
                        request += StringTable.DecodeString(541631300 ^ 541242868);
                    }
                }
                else
                {
                    request += StringTable.DecodeString(-1016612450 ^ -1016221868);
                    request += StringTable.DecodeString((-938734202 + 1162224) ^ -937959522) + Owner.Com;
                }
                StreamWriter writer = new StreamWriter(Owner.DirCache + StringTable.DecodeString(-949906021 ^ -949953101) + fileName);
                writer.Write(request);
                writer.Close();
            }
        }
        /// <summary>
        /// A negative amount only tests the connection and reports one of two fixed texts itself. A
        /// sale is answered later through SadadFinished.
        /// </summary>
        private class PaymentTerminalWorker
        {
            public double Amount;
            public Pos Owner;

            public void Run()
            {
                if (Amount < 0)
                {
                    if (Owner.SadadObject.TestConnection())
                    {
                        Owner._sendData(StringTable.DecodeString((-839252993 + 350686745) ^ -487914216));
                        return;
                    }
                    Owner._sendData(StringTable.DecodeString(-160561836 ^ -161213874));
                    return;
                }
                Owner.SadadObject.DebitVisaSadad();
            }
        }
        /// <summary>
        /// Blocking sale through PcPosBusiness. ConType 1 uses LAN with port 8888 by default; every
        /// other value uses serial on Com. The library's status text or any exception message is
        /// reported.
        /// </summary>
        private class SadadWorker
        {
            public Pos Owner;
            public double Amount;
            public void Run()
            {
                PcPosBusiness pcPos;
                if (Owner.ConType == 1)
                {
                    string[] ips = Owner.iFrame(Owner.IP);
                    pcPos = new PcPosBusiness
                    {
                        Amount = Amount.ToString(),
                        ConnectionType = PcPosConnectionType.Lan,
                        Ip = ips[0],
                        Port = ips.Length > 1 ? int.Parse(ips[1]) : 8888
                    };
                }
                else
                {
                    pcPos = new PcPosBusiness
                    {
                        Amount = Amount.ToString(),
                        ConnectionType = PcPosConnectionType.Serial,
                        ComPortName = Owner.Com
                    };
                }
                try
                {
                    Sadad.PcPos.Core.PosResult result = pcPos.SyncSaleTransaction();
                    Owner._sendData(result.PcPosStatus);
                }
                catch (Exception ex)
                {
                    Owner._sendData(ex.Message);
                }
            }
        }
        /// <summary>
        /// Blocking sale through PcPosClassLibrary. The amount is cast to long, so 125.9 is sent as
        /// 125. A null result, an error result and a success each produce a different report, and
        /// Close runs only when no exception was thrown.
        /// </summary>
        private class PcPosLibraryWorker
        {
            public Pos Owner;
            public double Amount;
            public void Run()
            {
                PcPosClassLibrary.PCPOS pcPos;
                if (Owner.ConType == 1)
                {
                    string[] ips = Owner.iFrame(Owner.IP);
                    pcPos = new PcPosClassLibrary.PCPOS(ips.Length > 1 ? int.Parse(ips[1]) : 7000, ips[0]);
                }
                else
                {
                    pcPos = new PcPosClassLibrary.PCPOS(Owner.Com);
                }
                try
                {
                    PcPosClassLibrary.RecievedData result = pcPos.SyncSale((long)Amount);
                    if (result == null)
                        Owner._sendData(StringTable.DecodeString((-839252993 + 350686745) ^ -487914198));
                    else if (result.HasError)
                        Owner._sendData(result.ErrorMessage);
                    else
                        Owner._sendData(StringTable.DecodeString(-2040180474 >> 6 ^ -32275908));
                    pcPos.Close();
                }
                catch (Exception ex)
                {
                    Owner._sendData(ex.Message);
                }
            }
        }
        /// <summary>
        /// Holds no Pos reference; the client's response handler reports the result. A negative
        /// amount is replaced with a fixed amount text before sending.
        /// </summary>
        private class CardTerminalWorker
        {
            public double Amount;
            public PosTerminalClient Device;
            public void Run()
            {
                if (Amount < 0)
                {
                    Device.Amount = StringTable.DecodeString(1145250158 ^ 1145648862);
                    Device.Send();
                    return;
                }
                Device.Send();
            }
        }
        /// <summary>
        /// Builds a finPurchase request with bank id 1 and the terminal id from Owner.Terminal,
        /// sends it, and maps the numeric return to text.
        /// </summary>
        private class VpcPosWorker
        {
            public Pos Owner;
            public double Amount;
            public void Run()
            {
                if (Owner.ConType == 1)
                {
                    string[] ips = Owner.iFrame(Owner.IP);
                    VPCPOS.clsCommunication clsCommunication1 = new clsCommunication
                    {
                        ConnType = 1, // 0 Serial, 1 Network
                        TimeOut = 60,
                        IPAddress = ips[0]
                    };
                    clsCommunication1.IPPort = ips.Length > 1 ? int.Parse(ips[1]) : 8020;
                }
                else
                {
                    VPCPOS.clsCommunication clsCommunication1 = new VPCPOS.clsCommunication();
                    clsCommunication1.ConnType = 0; //<=serial
                    clsCommunication1.TimeOut = 60;
                    clsCommunication1.BaundRate = 115200;
                    // Here Com must hold a bare port number, because it is parsed as an int.
                    clsCommunication1.PortNumber = int.Parse(Owner.Com);
                }
                try
                {
                    VPCPOS.clsMessage myMessage = new clsMessage
                    {
                        CancelTimeout = 60,
                        crequest = new clsrequests()
                        {
                            msgTyp = clsMessage.MsgType.finPurchase,
                            bankId = 1,
                            POSSerialEnable = false,
                            POSSerialData = "",
                            terminalID = Owner.Terminal,
                            amount = Amount.ToString(),
                            printStr = ""
                        }
                    };
                    int rese = myMessage.SendMessage(1);
                    // A zero return is an approved sale. No timer runs on this path, so it is
                    // reported here like every other return.
                    if (rese == 0)
                    {
                        Owner._sendData("Approval");
                        return;
                    }
                    string res = "";
                    switch (rese)
                    {
                        case 1: res = "IP address not found!!"; break;
                        case 2: res = "Port Number not found!!"; break;
                        case 3: res = "Communication Error"; break;
                        case 4: res = "Communication Error"; break;
                        case 5: res = "ProcessResponseData"; break;
                        case 6: res = "Time out"; break;
                        case 7: res = "request Canceled"; break;
                        case 8: res = "Failed to complete transaction"; break;
                        case 9: res = "Failed to cancel/compelete"; break;
                        case 10: res = "Communication Error"; break;
                        case 11: res = "Invalid Transaciton"; break;
                        case 12: res = "fail to Creat File"; break;
                        case 13: res = "fail to connect to Shared place"; break;
                        case 50: res = "fail to Charge On GSM"; break;
                        case 51: res = "fail to Discharge On GSM"; break;
                        case 55: res = "Charging Error"; break;
                        case 57: res = "خطأ في الشحن و السحب "; break;
                        case 98: res = "PS Data Not Available"; break;
                        case 99: res = "Ruied Mode now you need restart Server"; break;
                        default: res = "Communication Error " + rese; break;
                    }
                    // The receiving flag is set to 1 after any non-zero return, before the result
                    // is reported.
                    if (myMessage.IsRecievingData != 1)
                        myMessage.IsRecievingData = 1;
                    Owner._sendData(res);
                }
                catch (Exception ex)
                {
                    Owner._sendData(ex.Message);
                }
            }
        }

        #endregion
        #endregion Private Methods 

        /// <summary>
        /// Maps a terminal return code to text. Non-numeric input and codes not in the table give
        /// "Unknown Error", and 100 gives "Approval". The two arrays are parallel by index: 109 is
        /// at index 8, which gives "Insufficient funds"; 171 is at index 44, "POS not
        /// connected/Error connecting"; 200 is the last entry, "Invalid Post-authorized
        /// transaction".
        /// </summary>
        string Pos_ResponseText(string c)
        {
            int code;
            if (!int.TryParse(c, out code))
                return "Unknown Error";

            if (code == 100)
                return "Approval";

            // 51 codes: 101–134, 161–176 and 200. They must stay in the same order as errorMsg,
            // which also has 51 entries.
            int[] error = { 101, 102, 103, 104, 105, 106, 107, 108, 109, 110, 
                             111, 112, 113, 114, 115, 116, 117, 118, 119, 120, 
                             121, 122, 123, 124, 125, 126, 127, 128, 129, 130, 
                             131, 132, 133, 134, 
                             161, 162, 163, 164, 165, 166, 167, 168, 169, 170, 
                             171, 172, 173, 174, 175, 176, 
                             200};

            string[] errorMsg = {
                    "Incorrect transaction number/Static data",
                    "Invalid card number",
                    "Incorrect transaction number",
                    "Expired card number",
                    "Invalid Transaction",
                    "Invalid amount",
                    "Voice Authorization",
                    "Invalid transaction date",
                    "Insufficient funds",
                    "Incorrect PIN",
                    "Exceeded withdrawal limits",
                    "Incorrect CVV",
                    "Bad credit cards",
                    "Card not active",
                    "Operation cancelled by the customer",
                    "Invalid Terminal",
                    "Old BIN",
                    "General Error",
                    "Internal Audit Numbers",
                    "System error at the Bank",
                    "Duplicate transaction / No Reversal transaction found",
                    "Transaction timeout - Issue Bank/HOST",
                    "Timeout - Acceptance Bank/HOST",
                    "O/Acquire Bank (A/Bank) Error",
                    "O/Issuer Bank (I/Bank) Error",
                    "Data Format Error",
                    "Amount exceeds permitted limit",
                    "Problem regarding data transmission",
                    "Contact your financial institution",
                    "Card is not recognized by the card reader",
                    "Chip card must be read using the card reader",
                    "Card not inserted",
                    "Invalid ICC personalization data (MSG_AC Tag:CC)",
                    "Unreadable card / No response from the card",
                    "Invalid pre-authorized transaction",
                    "Pre-authorized transaction cannot be allowed with this amount",
                    "Card not mapped to cardholder account",
                    "No authorized account/No currency exchange agreement",
                    "Applicable currency did not determine",
                    "Application is not valid",
                    "No Sufficient fund (Support Multi-App)",
                    "No credit cards accepted (Support Multi-App)",
                    "No cash cards accepted (Support Multi-App)",
                    "Invalid Host certificate",

                    "POS not connected/Error connecting",
                    "Invalid originating Bank ID",
                    "Invalid configuration request",
                    "No batch to settle",
                    "Trace Number is invalid (not found)",
                    "Pre-authorized transaction cannot exceed 7 days",
                    "Invalid Post-authorized transaction"
                };

            for (int i = 0; i < error.Length; i++)
                if (error[i] == code)
                    return errorMsg[i];

            return "Unknown Error";
        }

        /// <summary>
        /// Signature of ResultReceived listeners: a single string, where an empty string means that
        /// no result came back or a check failed.
        /// </summary>
        public delegate void ResultReceivedHandler(string res);
    }
}
