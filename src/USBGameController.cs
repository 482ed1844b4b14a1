using System;
using SharpDX.XInput;

namespace LanraTo
{

    /// <summary>
    /// Polls the first XInput controller slot and prints button A, button B, the left stick and the
    /// left trigger to the console.
    /// </summary>
    public class USBGameController
    {
        private Controller controller;
        private bool isConnected;

        public USBGameController()
        {
            // Inicializamos el mando con índice 0 (el primer mando conectado)
            controller = new Controller(UserIndex.One);
            // The connection state is read once here and kept in isConnected, so Update can tell
            // whether it has to look for the controller again.
            isConnected = controller.IsConnected;

            Console.WriteLine("Control está conectado? " + isConnected);
        }

        /// <summary>
        /// Meant to be called repeatedly. While no controller is found it prints a message and
        /// returns without reading any input.
        /// </summary>
        public void Update()
        {

            // A controller unplugged since the last call counts as disconnected before it is read.
            if (!isConnected || !controller.IsConnected)
            {
                // A fresh Controller for slot One is built on each call while disconnected, so a
                // controller plugged in later is picked up.
                controller = new Controller(UserIndex.One);
                isConnected = controller.IsConnected;
                if (!isConnected)
                {
                    Console.WriteLine("El mando no está conectado.");
                    return;
                }
            }

            State state = controller.GetState();

            // Máscara de botones presionados
            GamepadButtonFlags buttons = state.Gamepad.Buttons;


            // Each button is one bit in the mask, so any nonzero result of the AND means pressed.
            bool buttonA = (buttons & GamepadButtonFlags.A) != 0;
            bool buttonB = (buttons & GamepadButtonFlags.B) != 0;

            // Ejes analógicos: valores de -32768 a 32767

            short leftX = state.Gamepad.LeftThumbX;
            short leftY = state.Gamepad.LeftThumbY;





            // Gatillos: valores de 0 a 255
            byte leftTrigger = state.Gamepad.LeftTrigger;

            // Mostrar info
            Console.WriteLine($"Botón A: {buttonA}, Botón B: {buttonB}, EjeIzqX: {leftX}, EjeIzqY: {leftY}, GatilloIzq: {leftTrigger}");
        }
    }

}
