/*
 * Static helpers turn device strings into values: plain numbers, ATSC channels written as
 * "major-minor", tuner type names, and TV standard codes. ToTvStandardLabel maps a code to a
 * label, and TvStandardIndexToString maps a list box index back to a code. Parse failures are
 * logged through THForm.Debug and give -1 or an empty string instead of throwing.
 */
using System;
using System.Windows.Forms;

namespace ZalbeTra.TunerHelper
{
    public static class Utilities
    {
        public static int ToNumber(string str)
        {
            // -1 means "no number", so an input of "-1" cannot be told apart from a failure. A
            // null string fails inside int.Parse, and that failure is logged.
            int num = -1;
            if (str == String.Empty) { return num; }
            try { num = int.Parse(str); }
            catch (Exception ex) { THForm.Debug("Utilities.ToNumber() error on '" + str + "' " + ex.Message); }
            return num;
        }

        //
        // channels for ATSC
        public static int MajorChannel(string channel)
        {
            int chan = -1;
            if (channel == String.Empty) { return chan; }
            // Only the text before the first '-' counts, so "7-2" and "7" both give 7. A leading
            // "-5" leaves an empty string, which fails to parse and gives -1.
            int ptr = channel.IndexOf("-");
            if(ptr>-1)
            {
                channel = channel.Substring(0,ptr);
            }
            try { chan = int.Parse(channel); }
            catch (Exception ex) { THForm.Debug("Utilities.MajorChannel() error on '" + channel + "' " + ex.Message); }
            return chan;
        }

        //
        // channels for ATSC
        public static int MinorChannel(string channel)
        {
            int chan = -1;
            if (channel == String.Empty) { return chan; }
            int ptr = channel.IndexOf("-");
            // A channel without '-' has no minor part and returns -1 without logging. "7-2" gives
            // 2, and "7-" gives -1 because the empty remainder is not parsed.
            if (ptr == -1) { return chan; }
            channel = channel.Substring(ptr+1);
            try { if (!channel.Equals(String.Empty)) chan = int.Parse(channel); }
            catch (Exception ex) { THForm.Debug("Utilities.MinorChannel() error on '" + channel + "' " + ex.Message); }
            return chan;
        }

 
        //
        // Converts name string to a tuner type using name labels form device.
        //
        //
        public static TunerType ToTunerType(string typeName, string version)
        {
            // Each name is compared whole and without regard to case, so "232-sta" gives STA but
            // "232-STA " with a trailing space does not match. Any unmatched name, null included,
            // gives NONE.
            if (String.Compare(typeName, "232-MTA", true) == 0) return TunerType.MTA;
            if (String.Compare(typeName, "232-STA", true) == 0) return TunerType.STA;
            if (String.Compare(typeName, "232-STS", true) == 0) return TunerType.STS;
            if (String.Compare(typeName, "232-STSi", true) == 0)
            {
                // Only the second character of the version is checked; a shorter version gives STSi6.
                if (version != null && version.Length > 1 && version[1] == '4') return TunerType.STSi4;
                else return TunerType.STSi6;
            }
            if (String.Compare(typeName, "232-ATSC", true) == 0) return TunerType.ATSC;
            if (String.Compare(typeName, "232-MCT", true) == 0) return TunerType.MCT;
            if (String.Compare(typeName, "232-ATSC+", true) == 0) return TunerType.ATSCp;
            if (String.Compare(typeName, "232-ATSC+1", true) == 0) return TunerType.ATSCp1;
            // This name is matched without the "232-" prefix that the other names carry.
            if (String.Compare(typeName, "ATSC+SDI", true) == 0) return TunerType.ATSCpSDI;
            if (String.Compare(typeName, "232-ATSC 4", true) == 0) return TunerType.ATSC4;
            if (String.Compare(typeName, "232-ATSC-SDI 4", true) == 0) return TunerType.ATSC_SDI4;
            
            return TunerType.NONE;
        }

        //
        //  Converts a number string to a TV standard label using device type.
        //
        //
        public static string ToTvStandardLabel(TunerType type, string tvStandard)
        {
            // An empty or unparsable code gives an empty label.
            int std = ToNumber(tvStandard);
            if (std == -1) return String.Empty;

            string label = String.Empty;
            // STA, STS and MCT codes index STS_STANDARD directly, starting from 0.
            if (type == TunerType.STA || type == TunerType.STS || type == TunerType.MCT)
            {
                if (std >= 0 && std < Tuner.STS_STANDARD.Length) label = Tuner.STS_STANDARD[std];
            }
            else if (type == TunerType.STSi4)
            {
                // STSi codes start at 1, so code 3 reads STSiV4_STANDARD[2], and code 0 gives an
                // empty label.
                if (std > 0 && (std - 1) < Tuner.STSiV4_STANDARD.Length) label = Tuner.STSiV4_STANDARD[std - 1];
            }
            else if (type == TunerType.STSi6)
            {
                if (std > 0 && (std - 1) < Tuner.STSiV6_STANDARD.Length) label = Tuner.STSiV6_STANDARD[std - 1];
            }
            else if (Tuner.IsAtsc(type))
            {
                if (std >= 0 && std < Tuner.ATSC_STANDARD.Length) label = Tuner.ATSC_STANDARD[std];
            }

            // Unknown types and codes outside the matching table give an empty label.
            return label;
        }

        //
        // Converts a list box index into a numeric string representing TvStandard.
        //
        //
        public static string TvStandardIndexToString(TunerType type, int index)
        {
            string str = String.Empty;
            // This goes the opposite way from ToTvStandardLabel: list index 2 gives "2" for these
            // types but "3" for STSi types.
            if (type == TunerType.STA || type == TunerType.STS || type == TunerType.MCT)
            {
                if (index >= 0 && index < Tuner.STS_STANDARD.Length) str = index.ToString();
            }
            else if (type == TunerType.STSi4 || type == TunerType.STSi6)
            {
                // For STSi types only a negative index gives an empty string.
                if (index >= 0) str = (index+1).ToString();  // STSi TvStandards are shifted by 1
            }
            else if (Tuner.IsAtsc(type))
            {
                if (index >= 0 && index < Tuner.ATSC_STANDARD.Length) str = index.ToString();
            }

            return str;
            
        }

    }



}
