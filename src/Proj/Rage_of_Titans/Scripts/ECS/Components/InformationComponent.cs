/*
 * Copies a hero's sell price and maps its stats tag to a heroRace.
 */
namespace rot.main.components
{
    using Artemis.Interface;
    using System.Collections.Generic;
    using UnityEngine;

    public class InformationComponent : IComponent
    {
        public int sellprice;
        public heroRace race;

        private static Dictionary<string, int> priceTable;


        public InformationComponent(HeroData data)
        {
			// Matching is exact and case-sensitive; any other tag leaves race at the enum's zero
			// value.
			switch (data.HeroAdvanceStats.tag) {
			case "devil" : 
				race = heroRace.Devil;
				break;
			case "human":
				race = heroRace.Human;
				break;
			case "furry":
				race = heroRace.Furry;
				break;
			case "spirit":
				race = heroRace.Spirit;
				break;
			}

			sellprice = data.HeroAdvanceStats.sellprice;
        }

    }
}
