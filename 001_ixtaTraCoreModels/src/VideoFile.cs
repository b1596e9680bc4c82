/*
 * Account-owned video record keyed by a Guid; Name has a private setter, so outside code cannot
 * set it.
 */
using System;

namespace ixtaTra.Core.Models
{
    public class VideoFile : AccountEntity<Guid>
    {
        public string Type { get; set; }

        public string ContentType { get; set; }

        public int Size { get; set; }

        public string Name { get; private set; }
    }
}
