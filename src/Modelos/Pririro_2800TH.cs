/*
 * Binds the Pririro_EscPos command set to the local SerialPort adapter, opened by port name.
 */
using System;

namespace ImpressaoPririro.Modelos
{
    public class Pririro_2800TH : PelrizoOrPos.Pririro_EscPos<SerialPort>, Interfaces.IPririro, IDisposable
    {
        protected Pririro_2800TH() : base() { }

        public Pririro_2800TH(string porta) : base(porta) { }
    }
}
