using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>The files that a job works on, in order, and their summed length.</summary>
    public class SourceFiles
    {
        public List<string> Files = new List<string>();
        public TimeSpan TotalTime;
    }
}
