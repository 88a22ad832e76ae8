/*
 * Sends each log message to every registered GUILogger. Each logger adds a timed, coloured row to
 * its ListView by posting the change to the synchronization context it captured when it was built.
 * Log guards the listener list with a lock. info, warning and error differ only in the colour they
 * pass on. Build each logger on the UI thread, so that its posts run there.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace LogSystem
{
    /// <summary>
    /// Журнал: раздаёт сообщения всем слушателям
    /// </summary>
    public static class Log
    {
        private static readonly List<GUILogger> _listeners = new List<GUILogger>();

        public static void AddListener(GUILogger listener)
        {
            lock (_listeners)
                _listeners.Add(listener);
        }

        public static void info(string message)
        {
            Write(message, SystemColors.WindowText);
        }

        public static void warning(string message)
        {
            Write(message, Color.DarkOrange);
        }

        public static void error(string message)
        {
            Write(message, Color.Red);
        }

        private static void Write(string message, Color color)
        {
            // The lock stays held while every listener posts, so an AddListener on another thread
            // waits instead of changing the list mid-enumeration, which would throw.
            lock (_listeners)
                foreach (GUILogger listener in _listeners)
                    listener.Write(message, color);
        }
    }

    /// <summary>
    /// Слушатель журнала: строка в ListView (время, сообщение).
    /// Пишет через контекст потока интерфейса, поэтому его можно звать из любого потока
    /// и до создания окна
    /// </summary>
    public class GUILogger
    {
        private readonly ListView _view;
        private readonly SynchronizationContext _context;

        public GUILogger(ListView view)
        {
            _view = view;
            _context = new WindowsFormsSynchronizationContext();
        }

        public void Write(string message, Color color)
        {
            // The time is read on the caller's thread, so the row shows when the message was
            // logged, not when the UI thread got to it.
            string time = DateTime.Now.ToLongTimeString();
            // Post returns at once. The row is added later, on the thread that created this
            // logger.
            _context.Post(delegate
            {
                ListViewItem item = _view.Items.Add(time);
                item.SubItems.Add(message);
                item.ForeColor = color;
            }, null);
        }
    }
}
