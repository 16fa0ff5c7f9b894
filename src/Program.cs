/*
 * Writes the second argument into the root attribute of the Res element, returning the result as
 * the exit code.
 */
namespace XmlModifier
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length == 2)
            {
                XmlModifier xmlMod = new XmlModifier(args[0]);
                System.Environment.ExitCode = xmlMod.modifyNodeAttr("Res", "root", args[1]);
            }
        }
    }
}
