/*
 * Exposes a notification endpoint to other processes. The Server static constructor opens an IPC
 * channel and publishes one NotifiyFactory, whose Create returns NotifiySubstance objects. A
 * caller sets FileNames, which every instance shares through one static list, then calls
 * PerformFileAdd to raise Server.FileAdd in this process. Local code reads the names back through
 * Server.FileNames.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels;
using System.Runtime.Serialization.Formatters;
using System.Security.Principal;

namespace CalraBex.SQLBrowser.Notifiy
{
    public class NotifiyFactory : MarshalByRefObject, INotifiyFactory
    {
        public Notifiy Create()
        {
            return new NotifiySubstance();
        }
    }

    public static class Server
    {
        public static EventHandler FileAdd = null;

        /// <summary>
        /// Runs once, on the first use of any Server member such as assigning FileAdd or reading
        /// FileNames, so one of these must happen before the channel is open.
        /// </summary>
        static Server()
        {
            // ゲートウェイを構築し登録する
            var properties = new Hashtable();
            // Clients must address the port by this process's name; access is granted to the
            // current Windows account.
            properties["portName"] = Process.GetCurrentProcess().ProcessName;
            properties["authorizedGroup"] = WindowsIdentity.GetCurrent().Name;
            properties["exclusiveAddressUse"] = true;
            var sinkProvider = new BinaryServerFormatterSinkProvider();
            sinkProvider.TypeFilterLevel = TypeFilterLevel.Low;
            var channel = new IpcServerChannel(properties, sinkProvider);
            ChannelServices.RegisterChannel(channel, true);
            // オブジェクトをゲートウェイから利用可能にする
            RemotingConfiguration.RegisterWellKnownServiceType(
                typeof(NotifiyFactory), // 公開されたインスタンスの型
                typeof(Notifiy).Name, // 外部からインスタンスを要求するときのエンドポイント名
                WellKnownObjectMode.Singleton // 唯一無二のインスタンスとして公開
            );
        }

        public static string[] FileNames
        {
            // Copies under the same lock the setter takes, so a reader never sees a half-replaced
            // list.
            get { lock (NotifiySubstance._fileNames) { return NotifiySubstance._fileNames.ToArray(); } }
        }
    }

    // 実装クラスは既存のクラスを継承する
    public class NotifiySubstance : Notifiy
    {
        // メソッドを実装する側が、フィールドとして引数や状態を持つことができる
        internal static List<string> _fileNames = new List<string>();

        public override string[] FileNames
        {
            get { lock (_fileNames) { return _fileNames.ToArray(); } }
            set
            {
                // Replaces rather than appends; a null value throws after the list has already
                // been cleared. The remoting thread sets the list while the UI thread reads it,
                // so both hold its lock.
                lock (_fileNames)
                {
                    _fileNames.Clear();
                    _fileNames.AddRange(value);
                }
            }
        }

        public override void PerformFileAdd()
        {
            // With no handler attached the call does nothing; otherwise the sender is this
            // instance.
            if (Server.FileAdd != null)
                Server.FileAdd(this, EventArgs.Empty);
        }
    }
}
