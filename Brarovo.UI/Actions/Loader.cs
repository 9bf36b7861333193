using System.Collections.Generic;
using Brarovo.Input.Processors.Services.Keyboard;

namespace Brarovo.Input.Processors
{
    public static class Loader
    {
        /// <summary>
        /// The services that take the back office's reader input.
        /// </summary>
        public static IList<KeyboardInputService> GetBackOfficeProcessors()
        {
            return new[] { KeyboardInputService.Instance };
        }
    }
}
