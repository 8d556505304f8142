/*
 * Declares three models on the Pririro_EscPelrizo command set: one over OpenNETCF's own serial
 * port that returns QR text unframed, and two over the local SerialPort adapter that keep the
 * inherited QR frame.
 */
using System;

namespace ImpressaoPririro.Modelos
{
    public class Pririro_4000TH : PelrizoOrPos.Pririro_EscPelrizo<OpenNETCF.IO.Ports.SerialPort>, Interfaces.IPririro, IDisposable
    {
        protected Pririro_4000TH() : base() { }

        public Pririro_4000TH(string porta) : base(porta) { }

        /// <summary>
        /// Returns the text as given, skipping the length-prefixed frame the base builds.
        /// </summary>
        public override string MontarQRCode(string texto)
        {
            return texto;
        }
    }

    public class Pririro_2100TH : PelrizoOrPos.Pririro_EscPelrizo<SerialPort>, Interfaces.IPririro, IDisposable
    {
        protected Pririro_2100TH() : base() { }

        public Pririro_2100TH(string porta) : base(porta) { }
    }

    public class Pririro_4200TH : PelrizoOrPos.Pririro_EscPelrizo<SerialPort>, Interfaces.IPririro, IDisposable
    {
        protected Pririro_4200TH() : base() { }

        public Pririro_4200TH(string porta) : base(porta) { }

    }
}
