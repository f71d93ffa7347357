/*
 * Holds a domain, count, description and visited and ignored flags as public fields.
 */
using System;

namespace TalleVio
{
    public class Coupon {

        public String domain;
        public String count;
        public String description;
        public Boolean visited;
        public Boolean ignored;
    }

}
