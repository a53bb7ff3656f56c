/*
 * Maps a normalized element name to its node type: "fatals" and "alarms" become NodeAlarm, and any
 * other name becomes a plain Node.
 */
using ConnectionClassLibrary ;

namespace LorbeRex.Tools
{
    class NodeHub
    {
     


        public Node GetNode(string name, Node parent)
        {
            switch(name)
            {
                case "fatals":
                case "alarms":
                    return new NodeAlarm(name, parent);
                   
                default:
                    return new Node(name, parent);

            }
             
        }
    }
}
