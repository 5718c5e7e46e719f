using System;
using System.Collections.Generic;
using NLog;

namespace MideMex.Common
{
    /// <summary>
    /// What a tool run with --verbose does with the NCP errors of a write: logs each one.
    /// </summary>
    public static class OnWriteMessageAction
    {
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        public static Action<IEnumerable<string>> GetAction()
        {
            return errors =>
            {
                foreach (string error in errors)
                {
                    _log.Error(error);
                }
            };
        }
    }
}
