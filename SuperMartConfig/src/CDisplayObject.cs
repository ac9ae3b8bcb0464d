/*
 * Plain record pairing a numeric Id with a text Description.
 */
using System;

namespace SuperMartConfig
{
    public class CDisplayObject
    {
        public Int32 Id { get; set; }
        public string Description { get; set; }
    }
}
