/*
 * Material kind of parsed resource description; passes its name to ParsedResourceDesc.
 */
namespace IxteTra {
    public class ParsedMaterialDesc : ParsedResourceDesc {
        public ParsedMaterialDesc(string _name) : base(_name) {
        }
    }
}
