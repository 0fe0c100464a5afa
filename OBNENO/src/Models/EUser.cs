/*
 * Holds a User and a Voter together in two public fields.
 */
using System.Web;

namespace OBNENO.Models
{
    public class EUser
    {
        public User user;
        public Voter Voter;
    }
}
