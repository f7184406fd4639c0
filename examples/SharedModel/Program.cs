/*
 * Resolves the model type by name and deserializes the file with Json.NET. It prints every public
 * property, with nested models indented, calls GetMessage on replies, then serializes the object
 * again with indentation. A wrong argument count or an unknown model name ends with exit code 1.
 */
using System;
using System.Collections;
using System.IO;
using Newtonsoft.Json;
using SharedModel.Response;

// Reads a server reply or a client request from a JSON file, prints what the app would show
// of it, and writes it back as the JSON it would send.
if (args.Length != 2)
{
    Console.Error.WriteLine("usage: MODEL FILE.json");
    return 1;
}

var assembly = typeof(BaseResponse).Assembly;
// Response types are tried first, so a name found in both namespaces gives the response model.
var type = assembly.GetType("SharedModel.Response." + args[0]) ?? assembly.GetType("SharedModel.Request." + args[0]);
if (type == null)
{
    Console.Error.WriteLine($"unknown model: {args[0]}");
    return 1;
}

var model = JsonConvert.DeserializeObject(File.ReadAllText(args[1]), type);
Print(model, "");
if (model is BaseResponse reply)
    Console.WriteLine($"GetMessage(): {reply.GetMessage()}");
Console.WriteLine(JsonConvert.SerializeObject(model, Formatting.Indented));
return 0;

static void Print(object model, string indent)
{
    foreach (var property in model.GetType().GetProperties())
    {
        object value;
        // Reflection wraps the exception a getter throws, so the type printed is that of the inner
        // exception.
        try { value = property.GetValue(model); }
        catch (Exception e) { value = "(throws " + e.InnerException?.GetType().Name + ")"; }

        // Strings are enumerable too; they are excluded so that they print whole rather than
        // character by character.
        if (value is IEnumerable items && !(value is string))
        {
            Console.WriteLine($"{indent}{property.Name}:");
            foreach (var item in items)
            {
                if (item.GetType().Namespace?.StartsWith("SharedModel") == true)
                {
                    Console.WriteLine($"{indent}  -");
                    Print(item, indent + "    ");
                }
                else
                    Console.WriteLine($"{indent}  - {item}");
            }
        }
        else
            Console.WriteLine($"{indent}{property.Name}: {value}");
    }
}
