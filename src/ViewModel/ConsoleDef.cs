/*
 * Holds a PS4 and a Durango console address as plain strings.
 */
using System;

namespace BuildDeployer.ViewModel
{
    class ConsoleDef
    {
        public String ps4IP { get; set; }
        public String DurangoIP { get; set; }
    }
}
