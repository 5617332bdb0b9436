/*
 * Base class for a Modbus transport that sends one request at a time. AddModbusActionToQueue
 * queues actions only while connected. A 100 ms Windows Forms timer moves the next action into
 * currentAction and passes it to the subclass's SendModbusAction. That action blocks the queue
 * until currentAction is cleared, because currentAction is public and other code may clear it, or
 * until it times out. Subclasses raise connection and reception events through the protected On
 * methods, and the event-args classes unpack raw short arrays.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace PelbeLix
{
    public class EventNodeListEventArgs : EventArgs
    {
        byte[] addresses;
        public EventNodeListEventArgs(byte[] address)
        {
            addresses = address;
        }
        public byte[] ModbusAddresses { get { return addresses; } }
    }
    public class EventRegisterListEventArgs : EventArgs
    {
        byte slave;
        int[] registers;

        public EventRegisterListEventArgs(byte slave, short[] registers)
        {
            this.slave = slave;
            // The ushort cast makes addresses above 32767 positive; for example, -32768 becomes
            // 32768.
            this.registers = new int[registers.Length];
            for (int i = 0; i < registers.Length; i++)
                this.registers[i] = (ushort)registers[i];
        }
        public byte Slave { get { return slave; } }
        public int[] RegisterAdresses { get { return registers; } }
    }
    public class EventRegisterValueListEventArgs : EventArgs
    {
        byte slave;
        int[] registers;
        short[] values;

        public EventRegisterValueListEventArgs(byte slave, short[] data)
        {
            this.slave = slave;
            // Data holds interleaved address and value pairs, and an odd trailing element is
            // ignored. For example, {5, 10, 6, 20} gives addresses {5, 6} and values {10, 20}.
            registers = new int[data.Length / 2];
            values = new short[data.Length / 2];
            for (int i = 0; i < registers.Length; i++)
            {
                registers[i] = (ushort)data[i*2];
                values[i] = data[i * 2 + 1];
            }
        }
        public byte Slave { get { return slave; } }
        public int[] RegisterAdresses { get { return registers; } }
        public short[] RegisterValues { get { return values; } }
    }
    public abstract class Modbus
    {
        public event EventHandler ConnectionChanged;
        protected virtual void OnConnectionChanged(EventArgs e)
        {
            if (ConnectionChanged != null)
                ConnectionChanged(this, e);
        }
        public event EventHandler<EventNodeListEventArgs> NodeListReceived;
        public event EventHandler<EventRegisterListEventArgs> RegisterListReceived;
        public event EventHandler<EventRegisterValueListEventArgs> RegisterValueListReceived;
        protected virtual void OnNodeListReceived(EventNodeListEventArgs e)
        {
            if (NodeListReceived != null)
                NodeListReceived(this, e);
        }
        protected virtual void OnRegisterListReceived(EventRegisterListEventArgs e)
        {
            if (RegisterListReceived != null)
                RegisterListReceived(this, e);
        }
        protected virtual void OnRegisterValueListReceived(EventRegisterValueListEventArgs e)
        {
            if (RegisterValueListReceived != null)
                RegisterValueListReceived(this, e);
        }

        public abstract void Connect(string strConnect);
        public abstract void Disconnect();
        public abstract ConnectionState ConnectionState { get; }
        Timer dequeueTimer;

        private Queue<ModAction> actionsQueue = new Queue<ModAction>();
        private int timeout;
        public bool RetryOnTimeout { get; set; } = false;
        /// <summary>
        /// Reset to zero for each newly dequeued action, so retries are counted per action.
        /// </summary>
        private int retryCount = 0;
        protected byte masterAddress;
        /// <summary>
        /// While this is non-null, the timer dequeues nothing and instead counts ticks toward this
        /// action's timeout.
        /// </summary>
        public ModAction currentAction;

        public Modbus()
        {
            dequeueTimer = new Timer();
            // The timeout check divides TimeOut by 100, which relies on this interval, so the two
            // must change together.
            dequeueTimer.Interval = 100;
            dequeueTimer.Tick += dequeueTimer_Tick;
            dequeueTimer.Start();
        }

        private void dequeueTimer_Tick(object sender, EventArgs e)
        {
            if (currentAction == null)
            {
                if (actionsQueue.Count > 0)
                {
                    ModAction action = actionsQueue.Dequeue();
                    retryCount = 0;
                    HandleModbusAction(action);
                }
            }
            else
            {
                // Timeout counts ticks, and integer division turns TimeOut into a tick count. For
                // example, 1000 gives 10 ticks, about one second. A TimeOut below 100 gives 0, so
                // the first tick after sending already times out.
                if (++timeout >= currentAction.TimeOut / 100)
                {
                    if(RetryOnTimeout && retryCount < 3)
                    {
                        retryCount++;
                        Trace.TraceWarning("Timeout in dequeing modbus actions; Retrying...");
                        // Resending goes through HandleModbusAction, which resets timeout, so each
                        // attempt gets the full period. That allows up to four sends in total.
                        HandleModbusAction(currentAction);
                    }
                    else
                    {
                        // Clearing the action lets the next tick dequeue the following one;
                        // nothing is raised besides the trace warning.
                        currentAction = null;
                        Trace.TraceWarning("Timeout in dequeing modbus actions");
                    }
                }
            }
        }

        private void HandleModbusAction(ModAction ac)
        {
            // The action is marked current before sending so that a tick during the send does not
            // start another. The subclass returns the ID, which is stored on the action.
            currentAction = ac;
            ac.ID = SendModbusAction(ac);
            if (ac.GetSendData() != null)
                Trace.TraceInformation("Tx ID: " + ac.ID + " | " + ac.FuncCode +" - " + ac.registerAddress + " at " + ac.slave + ", data: " + ConversionTool.ToString(ac.GetSendData(), 12));
            else
                Trace.TraceInformation("Tx ID: " + ac.ID + " | " + ac.FuncCode + " - " + ac.registerAddress + " at " + ac.slave);

            timeout = 0;
        }
        protected abstract ushort SendModbusAction(ModAction actionToSend);
        /// <summary>
        /// This exposes the same queue instance, so callers can inspect or change pending actions
        /// directly.
        /// </summary>
        public Queue<ModAction> ModbusQueue { get { return actionsQueue; } }

        public void AddModbusActionToQueue(ModAction action)
        {
            // When disconnected, the action is dropped with only a trace warning, and the caller
            // is not told.
            if (ConnectionState == PelbeLix.ConnectionState.Connected)
            {
                actionsQueue.Enqueue(action);
            }
            else
                Trace.TraceWarning("No modbus connection");
        }
        public abstract string ConnectionString { get; }
    }
}
