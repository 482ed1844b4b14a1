using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace LanraTo
{ 
    /// <summary>
    /// Keeps any number of open ports keyed by port name. All of them report through one shared
    /// handler.
    /// </summary>
    public class XUSerial
    {
        // Diccionario para almacenar los puertos conectados
        private readonly Dictionary<string, SerialPort> connectedPorts;

        // Evento para recibir datos desde cualquier puerto: el puerto como sender y el texto leído
        public event EventHandler<string> OnDataReceived;

        // Constructor
        public XUSerial()
        {
            connectedPorts = new Dictionary<string, SerialPort>();
        }



        // Metodo para obtener los puertos disponibles
        public string[] GetAvailablePorts()
        {
            return SerialPort.GetPortNames();
        }

        // Método para conectar a un puerto serial específico
        public bool Connect(string portName, int baudRate = 9600, Parity parity = Parity.None, int dataBits = 8, StopBits stopBits = StopBits.One)
        {
            try
            {
                // Si el puerto ya está conectado, no hacer nada
                if (connectedPorts.ContainsKey(portName))
                {
                    Console.WriteLine("El puerto " + portName + " ya está conectado.");
                    // Returns true for a name already in the dictionary and keeps its existing
                    // settings. The new arguments are ignored.
                    return true;
                }

                // Crear nueva instancia de SerialPort
                SerialPort serialPort = new SerialPort(portName, baudRate, parity, dataBits, stopBits);

                // Asociar el evento DataReceived
                serialPort.DataReceived += new SerialDataReceivedEventHandler(SerialPort_DataReceived);

                // Abrir el puerto
                serialPort.Open();

                // Almacenar en el diccionario
                connectedPorts.Add(portName, serialPort);

                Console.WriteLine("Conectado al puerto " + portName + ".");
                return true;
            }
            catch (Exception ex)
            {
                // If Open throws, the port is never added to the dictionary, so a later Connect
                // with the same name tries again.
                Console.WriteLine("Error al conectar al puerto " + portName + ": " + ex.Message);
                return false;
            }
        }

        // Método para desconectar un puerto serial
        public void Disconnect(string portName)
        {
            if (connectedPorts.ContainsKey(portName))
            {
                SerialPort serialPort = connectedPorts[portName];

                // Desasociar el evento
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(SerialPort_DataReceived);

                // Cerrar el puerto si está abierto
                if (serialPort.IsOpen)
                {
                    serialPort.Close();
                }

                // Eliminar del diccionario
                connectedPorts.Remove(portName);

                Console.WriteLine("Desconectado el puerto " + portName + ".");
            }
            else
            {
                Console.WriteLine("El puerto " + portName + " no está conectado.");
            }
        }

        // Evento para cuando se reciben datos en los puertos conectados
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The sender is always one of the ports, because this handler is attached only in
            // Connect.
            SerialPort port = (SerialPort)sender;
            // ReadExisting empties the receive buffer, so this text is what subscribers to
            // OnDataReceived get.
            string data = port.ReadExisting();

            Console.WriteLine("Datos recibidos desde " + port.PortName + ": " + data);

            // Lanzar el evento externo, con el puerto como sender y el texto recibido
            OnDataReceived?.Invoke(port, data);
        }

        // Método para enviar datos a un puerto conectado
        public void SendData(string portName, string data)
        {
            // Sending to a name that was never connected only logs a message and never throws.
            if (connectedPorts.ContainsKey(portName))
            {
                SerialPort serialPort = connectedPorts[portName];

                if (serialPort.IsOpen)
                {
                    // Write sends the string using the port's Encoding and adds no line ending.
                    serialPort.Write(data);
                    Console.WriteLine("Datos enviados a " + portName + ": " + data);
                }
                else
                {
                    Console.WriteLine("El puerto " + portName + " no está abierto.");
                }
            }
            else
            {
                Console.WriteLine("El puerto " + portName + " no está conectado.");
            }
        }
    }
}
