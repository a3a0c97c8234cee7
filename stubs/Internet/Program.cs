// Stand-in for the internet, as a program: Internet FOLDER PEM_FILE [PORT]. Prints its port, then
// serves until it is stopped.
var servidor = new ServidorSimulado(args[0], args[1], args.Length > 2 ? int.Parse(args[2]) : 0);
Console.WriteLine(servidor.Puerto);
Thread.Sleep(Timeout.Infinite);
