/*
 * Decodes the PvP opponent list by hand. For each element of "opponents" it builds an OpponentData
 * with id, rank, name, level, avatar and win count, maps its formation through JSON, then fills a
 * heroes list. Each hero gets four ints read directly, while its equipment array goes from SFS
 * array to JSON to OpponentEquiment[] through LitJson. The opponents array keeps the server's
 * order, and each heroes list keeps the order of its "heroes" array.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using LitJson2;
using core.drataTo.Network;

namespace rot.net.model.receive
{
    public class RecPvpFindOpponents : BaseRec
    {
		public OpponentData[] opponents;

        public RecPvpFindOpponents(ISFSObject data) : base(data)
        {
            ISFSArray opponentsArr = data.GetSFSArray("opponents");

            this.opponents = new OpponentData[opponentsArr.Count];

            for (int i = 0; i < opponentsArr.Count; ++i)
            {
                var element = (ISFSObject)opponentsArr.GetElementAt(i);

                var opponent = new OpponentData();

                opponent.id = element.GetUtfString("id");
                opponent.rank = element.GetInt("rank");
                opponent.fullName = element.GetUtfString("fullName");

                ISFSObject formationObj = element.GetSFSObject("formation");
                // Formation is converted from SFS to JSON text and then mapped by LitJson, so its
                // field names have to match the keys the server sends.
                opponent.formation = JsonMapper.ToObject<Formation>(ISFSObjectSerializer.ToJson(formationObj));

                opponent.level = element.GetInt("level");

                opponent.avatar = element.GetUtfString("avatar");
                opponent.winCount = element.GetInt("winCount");

                // The list is created before the hero loop, so an opponent whose heroes array is
                // empty still ends up with an empty, non-null list.
                opponent.heroes = new List<OpponentHero>();

                ISFSArray heroesArr = element.GetSFSArray("heroes");

                for (int j = 0; j < heroesArr.Count; ++j)
                {
                    var ele = (ISFSObject)heroesArr.GetElementAt(j);
                    var hero = new OpponentHero();
                    hero.configId = ele.GetInt("configId");
                    hero.upgradeLevel = ele.GetInt("upgradeLevel");
                    hero.level = ele.GetInt("level");
                    hero.posInTeam = ele.GetInt("posInTeam");

                    ISFSArray equipmentsArr = ele.GetSFSArray("equipments");
                    // Equipment is mapped as a whole array through JSON rather than element by
                    // element, so OpponentEquiment's field names must match the server's keys.
                    hero.equipments = JsonMapper.ToObject<OpponentEquiment[]>(ISFSArraySerializer.ToJson(equipmentsArr));

                    opponent.heroes.Add(hero);
                }

                this.opponents[i] = opponent;
            }
        }
    }
}
