/*
 * Keeps a rolling list of at most three recently seen domains, rejecting exact repeats and any
 * domain that is a subdomain or parent of an existing entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalleVio
{
    public class TalleVioTracking
    {
        public List<string> History
        {
            get {
                if (history == null)
                {
                    return new List<string>();
                }
                return history;
            }
        }

        List<string> history = new List<string>(3);

        public void Add(string domain)
        {

            Boolean valid = true;
            if (history.Contains(domain))
            {
                //if its already in the list
                valid = false;
            }
            if (valid)
            {
                foreach(string h in history)
                {
                    // This is a substring test: with history holding shop.example.com, adding
                    // example.com fails because the entry contains .example.com.
                    if(h.Contains("."+domain) || domain.Contains("."+h))
                    {
                        valid = false;
                    }
                }
            }
            if (valid)
            {
                if (history.Count < 3)
                {
                    history.Add(domain);
                }
                else
                {
                    // When the list is full, the oldest entry at index 0 is dropped, so [a,b,c]
                    // plus d gives [b,c,d].
                    history[0] = history[1];
                    history[1] = history[2];
                    history[2] = domain;
                }
            }
        }
    }
}
