/*
 * Tracks, per key, when an action last ran and how long its interval is, and answers whether that
 * interval has passed since then. Two concurrent dictionaries hold the last timestamp and the
 * interval length for each key. A key seen for the first time gets DefaultTimeSpan and
 * DateTime.MinValue, so its first check reports elapsed. The static methods forward to a lazily
 * created shared Default instance, while separate instances keep their own state through the
 * M-suffixed methods.
 */
namespace Pelranix.Components.Extensions.Helpers
{
    using System;
    using System.Collections.Concurrent;

    public class IntervallCheck<T>
    {
        private static IntervallCheck<T> s_Default;

        private ConcurrentDictionary<T, DateTime> m_LastActionDict;

        private ConcurrentDictionary<T, TimeSpan> m_CyclusLengthDict;

        public static IntervallCheck<T> Default
        {
            get
            {
                if (s_Default == null)
                {
                    s_Default = new IntervallCheck<T>();
                }

                return s_Default;
            }
        }

        public static TimeSpan DefaultTimeSpan { get; set; }

        static IntervallCheck()
        {
            // The one-minute default is copied into a key's entry when that key is first checked,
            // so changing DefaultTimeSpan later does not affect keys already seen.
            DefaultTimeSpan = TimeSpan.FromMinutes(1);
        }

        public IntervallCheck()
        {
            InitializeThings();
        }

        private void InitializeThings()
        {
            m_LastActionDict = new ConcurrentDictionary<T, DateTime>();
            m_CyclusLengthDict = new ConcurrentDictionary<T, TimeSpan>();
        }

        public static void SetInterval(T key, TimeSpan length)
        {
            Default.SetIntervalM(key, length);
        }

        public static void SetLastTimeStamp(T key, DateTime timestamp)
        {
            Default.SetLastTimeStampM(key, timestamp);
        }

        public static bool IsElapsed(T key, bool setLastActionTimestamp = true)
        {
            return Default.IsElapsedM(key, setLastActionTimestamp);
        }

        public void SetIntervalM(T key, TimeSpan length)
        {
            m_CyclusLengthDict[key] = length;
            // Setting an interval also resets the last timestamp, so the next check for this key
            // reports elapsed.
            m_LastActionDict[key] = DateTime.MinValue;
        }

        public void SetLastTimeStampM(T key, DateTime timestamp)
        {
            m_LastActionDict[key] = timestamp;
        }

        public bool IsElapsedM(T key, bool setLastActionTimestamp = true)
        {
            CheckKeyAndSetDefault(key);

            var now = DateTime.Now;

            // The comparison is strict. With a one-minute interval and a last action at 10:00:00,
            // a check at exactly 10:01:00 returns false, and a check just after it returns true.
            if (m_LastActionDict[key] + m_CyclusLengthDict[key] < now)
            {
                // Passing false lets a caller test the interval without restarting it.
                if (setLastActionTimestamp)
                {
                    m_LastActionDict[key] = now;
                }

                return true;
            }

            return false;
        }

        private void CheckKeyAndSetDefault(T key)
        {
            if (!m_CyclusLengthDict.ContainsKey(key))
            {
                m_CyclusLengthDict[key] = DefaultTimeSpan;
            }

            if (!m_LastActionDict.ContainsKey(key))
            {
                m_LastActionDict[key] = DateTime.MinValue;
            }
        }
    }

    /// <summary>
    /// Non-generic variant keyed by object.
    /// </summary>
    public class IntervallCheck : IntervallCheck<object>
    {
        public IntervallCheck()
            : base()
        {
        }
    }
}
