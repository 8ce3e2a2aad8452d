/*
 * Supplies nine sample chart points. Data fills itself on construction with DataItem objects whose
 * x and y values both run from 0 to 8, and each date is that many days after DateTime's default
 * value.
 */
using System;

namespace ExportXDChartToPDF119194
{
    class Data : System.Collections.ObjectModel.ObservableCollection<DataItem>
    {
        public Data()
        {
            for (int i = 0; i < 9; i++)
            {
               this.Add(new DataItem()
                {
                   xCoord = i,
                   yCoord = i,
                   xCatDate = new DateTime().AddDays(i)
                });
            }
          
        }
    }

    class DataItem
    {
        public int xCoord
        {
            get;
            set;
        }

        public DateTime xCatDate
        {
            get;
            set;
        }

        public int yCoord
        {
            get;
            set;
        }


    }
}
