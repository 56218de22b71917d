using System.Collections.Generic;

namespace IxteTra {
    /// <summary>
    /// Holds the ResourceMaker it was built with, plus three static tables keyed by
    /// namespace-qualified type names of the parsed description classes. Lookups must use the full
    /// name, such as "IxteTra.ParsedShaderDesc", so renaming or moving a class would make it miss
    /// its entry.
    /// </summary>
    public class ParserFactory {
        protected ResourceMaker mResourceMaker;

        /// <summary>
        /// Gives each of the 13 description types its own number from 0 to 12.
        /// </summary>
        static Dictionary<string, int> sParserOrder = new Dictionary<string, int> {
            {"IxteTra.ParsedActionDesc",0},
            {"IxteTra.ParsedModelDesc",1},
            {"IxteTra.ParsedSkeletonDesc",2},
            {"IxteTra.ParsedEffectDesc",3},
            {"IxteTra.ParsedAvatarDesc",4},
            {"IxteTra.ParsedShaderDesc",5},
            {"IxteTra.ParsedMaterialDesc",6},
            {"IxteTra.ParsedTextureDesc",7},
            {"IxteTra.ParsedAnimatorDesc",8},
            {"IxteTra.ParsedCloneMesherDesc",9},
            {"IxteTra.ParsedClothDesc",10},
            {"IxteTra.ParsedScarfDesc",11},
            {"IxteTra.ParsedPhysicAvatarDesc",12},
        };
        /// <summary>
        /// Groups the same 13 types into levels 0 to 4. Several types share a level, for example
        /// shader and texture both at 0, and avatar alone at 4.
        /// </summary>
        static Dictionary<string, int> sParserLevel = new Dictionary<string, int> {
            {"IxteTra.ParsedShaderDesc",0},
            {"IxteTra.ParsedTextureDesc",0},
            {"IxteTra.ParsedMaterialDesc",1},
            {"IxteTra.ParsedAnimatorDesc",1},
            {"IxteTra.ParsedActionDesc",1},
            {"IxteTra.ParsedSkeletonDesc",2},
            {"IxteTra.ParsedCloneMesherDesc",2},
            {"IxteTra.ParsedEffectDesc",2},
            {"IxteTra.ParsedModelDesc",2},
            {"IxteTra.ParsedClothDesc",3},
            {"IxteTra.ParsedScarfDesc",3},
            {"IxteTra.ParsedPhysicAvatarDesc",3},
            {"IxteTra.ParsedAvatarDesc",4},
        };
        /// <summary>
        /// Same types as sParserLevel, but clone mesher and model drop from 2 to 1, and every type
        /// that was at level 1 or higher moves up by one. Material goes from 1 to 2, and avatar
        /// from 4 to 5.
        /// </summary>
        static Dictionary<string, int> sParserLevelExt = new Dictionary<string, int> {
            {"IxteTra.ParsedShaderDesc",0},
            {"IxteTra.ParsedTextureDesc",0},
            {"IxteTra.ParsedCloneMesherDesc",1},
            {"IxteTra.ParsedModelDesc",1},
            {"IxteTra.ParsedMaterialDesc",2},
            {"IxteTra.ParsedAnimatorDesc",2},
            {"IxteTra.ParsedActionDesc",2},
            {"IxteTra.ParsedSkeletonDesc",3},
            {"IxteTra.ParsedEffectDesc",3},
            {"IxteTra.ParsedClothDesc",4},
            {"IxteTra.ParsedScarfDesc",4},
            {"IxteTra.ParsedPhysicAvatarDesc",4},
            {"IxteTra.ParsedAvatarDesc",5},
        };

        /// <summary>
        /// Only stores the maker. The static tables are shared by every instance.
        /// </summary>
        public ParserFactory(ResourceMaker res_maker) {
            mResourceMaker = res_maker;
        }
    }
}
