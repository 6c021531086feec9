using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Apriory
{
    /// <summary>
    /// Apriori algorithm implementation
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Minimal support
        /// </summary>
        private double MinSupp;

        /// <summary>
        /// Minimal trust
        /// </summary>
        private double MinConf;

        /// <summary>
        /// Context with loaded data
        /// </summary>
        public Context Context1;

        public Context Context2;

        /// <summary>
        /// Product class
        /// </summary>
        public class Product
        {
            /// <summary>
            /// Product ID
            /// </summary>
            private int _id;

            /// <summary>
            /// Name of product
            /// </summary>
            private string name;

            /// <summary>
            /// Product ID property
            /// </summary>
            public int ID
            {
                get { return _id; }
                private set { _id = value; }
            }

            /// <summary>
            /// Product name property
            /// </summary>
            public string Name
            {
                get { return name; }
                private set { name = value; }
            }

            /// <summary>
            /// Product class consturctor variant
            /// </summary>
            /// <param name="id">
            /// Product ID
            /// </param>
            /// <param name="name">
            /// Product name
            /// </param>
            public Product(int id, string name)
            {
                ID = id;
                Name = name;
            }

            /// <summary>
            /// Product constructor variant
            /// </summary>
            /// <param name="product"></param>
            public Product(Product product)
            {
                ID = product.ID;
                Name = product.Name; 
            }
        }

        /// <summary>
        /// Context class for loading data from file
        /// </summary>
        public class Context
        {
           
            /// <summary>
            /// List of all transactions
            /// </summary>
            private List<List<Product>> Transactions;
            
            /// <summary>
            /// List of products
            /// </summary>
            private List<Product> Products;
            
            /// <summary>
            /// Method of acceptance of one of the transactions(Index of transaction, out var)
            /// </summary>
            /// <param name="idx">
            /// Transaction index
            /// </param>
            /// <param name="trans">
            /// Out trans var
            /// </param>
            /// <returns>
            /// Bool - Method was completed successfully - true, or false otherwise
            /// </returns>
            public bool GetTransaction(int idx, out List<Product> trans)
            {
                trans = new List<Product>();
                if (Transactions == null)
                    return false;
                if (idx >= Transactions.Count || idx < 0)
                    return false;
                foreach (var item in Transactions[idx])
                {
                    trans.Add(new Product(item));
                }
                return true;
            }

            /// <summary>
            /// Method for retrieving all products
            /// </summary>
            /// <param name="products">
            /// Out products var
            /// </param>
            /// <returns></returns>
            public bool GetProduts(out List<Product> products)
            {
                products = new List<Product>();
                if (Products == null)
                    return false;
                foreach (var item in Products)
                    products.Add(new Product(item));
                return true;
            }

            /// <summary>
            /// Context consturctor
            /// </summary>
            public Context()
            {
                Transactions = new List<List<Product>>();
            }
            
            /// <summary>
            /// Method for geting transaction count
            /// </summary>
            /// <returns>
            /// Transaction count
            /// </returns>
            public int GetTransactionCount()
            {
                if (Transactions == null) return 0;
                return Transactions.Count;
            }

            /// <summary>
            /// Context constructor variant
            /// </summary>
            /// <param name="dgw">
            /// DataGridView from to load data
            /// </param>
            public Context(DataGridView dgw)
            {
                Transactions = new List<List<Product>>();
                Products = new List<Product>();
                for (int i = 0; i < dgw.Columns.Count; i++)
                {
                    // Product IDs are column indexes, so ID j always names the product in column j
                    // of the grid, and Apriori(j, ...) relies on this.
                    Products.Add(new Product(i, dgw.Columns[i].HeaderText));
                }
                // The last grid row is skipped because the grid shows an empty new-row line at the
                // bottom when adding rows is allowed; counting it would add an empty transaction
                // and lower every support.
                for (int i = 0; i < dgw.Rows.Count-1; i++)
                {
                    var product = new List<Product>();
                    for (int j = 0; j < dgw.Columns.Count; j++)
                    {
                        // A cell counts as holding the product only when its text is exactly "1";
                        // any other value leaves the product out of this transaction. A null cell
                        // value would throw here.
                        if (dgw.Rows[i].Cells[j].Value.ToString() == "1") product.Add(Products[j]);
                    }
                    Transactions.Add(product);
                }
            }

        }

        /// <summary>
        /// Apriori algorithm class
        /// </summary>
        public class Apriori
        {
            /// <summary>
            /// Minimal support
            /// </summary>
            private double MinSupp;
            
            /// <summary>
            /// Minimal trust
            /// </summary>
            private double MinConf;

            /// <summary>
            /// List of transactions
            /// </summary>
            private List<List<Product>> Transactions;

            /// <summary>
            /// List of products
            /// </summary>
            private List<Product> Products;

            /// <summary>
            /// Output result
            /// </summary>
            public List<string> TraceResult;

            /// <summary>
            /// Apriori class constructor
            /// </summary>
            public Apriori()
            {
                MinConf = 0;
                MinSupp = 0;
                Products = new List<Product>();
                Transactions = new List<List<Product>>();
            }

            /// <summary>
            /// Apriori class constructor variant
            /// </summary>
            /// <param name="id">
            /// Product ID
            /// </param>
            /// <param name="ctx">
            /// Context for loading data
            /// </param>
            /// <param name="minSupp">
            /// Minimal support
            /// </param>
            /// <param name="minConf">
            /// Minimal trust
            /// </param>
            public Apriori(int id, Context ctx, double minSupp, double minConf)
            {
                //Get all basic data
                MinConf = minConf;
                MinSupp = minSupp;
                // GetProduts replaces Products with a copy; if the context has no product list the
                // object returns early with TraceResult still null, and a caller iterating it
                // would throw.
                if (!ctx.GetProduts(out Products)) return;
                // An out-of-range id also leaves TraceResult null.
                if (id < 0 || id >= Products.Count) return;
                Transactions = new List<List<Product>>();
                for (int i = 0; i < ctx.GetTransactionCount(); i++)
                {
                    List<Product> tmp;
                    if (!ctx.GetTransaction(i, out tmp)) continue;
                    Transactions.Add(tmp);
                }
                //Apriori algorithm
                List<List<Product>> previous = null;
                List<List<Product>> AprioriRes = new List<List<Product>>();
                // Each generation builds sets one product larger, up to the set of all products.
                for (int i = 0; i < Products.Count; i++)
                {
                    previous = AprioriGen(previous);
                    AprioriRes.AddRange(previous);
                }
                Product tProd = Products[id];
                var target = new List<Product>();
                target.Add(tProd);
                TraceResult = new List<string>();
                foreach (var item in AprioriRes)
                {
                    // Only sets that hold the target and at least one other product give a rule;
                    // single-product sets carry no partner to report.
                    if (item.Count == 1 || !IsInList(tProd, item)) continue;
                    // Confidence is support(target plus partners) divided by support(target). For
                    // example, if the target is in 10 of 15 baskets and the pair in 6, confidence
                    // is 0.6 and the line shows 60%.
                    var tConf = Conf(target, item);
                    if (tConf < MinConf) continue;
                    var complem = Exclude(target, item);
                    string tempres = "";
                    for (int i = 0; i < complem.Count; i++)
                        tempres += complem[i].Name + (i < complem.Count - 1 ? ", " : "");
                    // The percentage is truncated, not rounded, so a confidence of 0.666 shows as
                    // 66%.
                    TraceResult.Add(tempres + " " + Convert.ToString((int)(tConf * 100)) + "%");
                }
            }

            /// <summary>
            /// Method to calculate trust
            /// </summary>
            /// <param name="elem">
            /// List 1
            /// </param>
            /// <param name="list">
            /// List 2
            /// </param>
            /// <returns></returns>
            private double Conf(List<Product> elem, List<Product> list)
            {
                var resA = Support(elem);
                // A target that appears in no transaction gives confidence 0 instead of dividing
                // by zero.
                if (resA == 0) return 0;
                var resB = Support(list);
                return resB / resA;
            }

            /// <summary>
            /// Method for finding the difference between two lists
            /// </summary>
            /// <param name="sub">
            /// Subtrahend
            /// </param>
            /// <param name="list">
            /// Minuend
            /// </param>
            /// <returns></returns>
            private List<Product> Exclude(List<Product> sub, List<Product> list)
            {
                var res = new List<Product>();
                foreach (var item in list)
                {
                    if (!IsInList(item, sub))
                    {
                        res.Add(item);
                    }
                }
                return res;
            }

            /// <summary>
            /// Method to determine the degree of support of a particular product with the rest of the products
            /// </summary>
            /// <param name="products">
            /// List of products
            /// </param>
            /// <returns>
            /// Degree of support
            /// </returns>
            private double Support(List<Product> products)
            {
                if (products == null) return 0;
                if (Products.Count == 0 || products.Count == 0) return 0;
                int condCount = 0;
                for (int i = 0; i < Transactions.Count; i++)
                {
                    int tempCount = 0;
                    foreach (var item in Transactions[i])
                    {
                        foreach (var it2 in products)
                        {
                            if (item.ID == it2.ID)
                                tempCount++;
                        }
                    }
                    // A transaction matches only when every product of the set is found in it.
                    // This relies on no product being repeated inside a transaction or inside the
                    // set, since each match adds one to the count.
                    if (tempCount == products.Count)
                        condCount++;
                }

                // Support is the share of transactions, from 0 to 1, so thresholds must be
                // fractions; GetResult divides the entered percentage by 100 for this reason.
                return (double)condCount / Transactions.Count;
            }

            /// <summary>
            /// Method for creating the next generation of product sets from the previous one
            /// </summary>
            /// <param name="prevGen">
            /// Previous generation of product sets
            /// </param>
            /// <returns>
            /// Next generation of product sets
            /// </returns>
            private List<List<Product>> AprioriGen(List<List<Product>> prevGen)
            {
                var res = new List<List<Product>>();
                if (prevGen == null)
                {
                    foreach (var item in Products)
                    {
                        var tempL = new List<Product>();
                        tempL.Add(item);
                        // The comparison is strict, so a product whose support equals the
                        // threshold is dropped; with the default of 0 only products that appear at
                        // least once pass.
                        if (Support(tempL) > MinSupp)
                        {
                            res.Add(tempL);
                        }
                    }
                }
                else {
                    for (int i = 0; i < prevGen.Count-1; i++)
                    {
                        for (int j = i+1; j < prevGen.Count; j++)
                        {
                            var temp = Combine(prevGen[i], prevGen[j]);   
                            // Combining two sets of size k can give a larger set when they differ
                            // in more than one product, so the size test keeps only sets exactly
                            // one larger, and the duplicate test stops the same set being added
                            // from different pairs.
                            if (Support(temp) > MinSupp && !IsInList(temp, res))
                                if (temp.Count == prevGen[0].Count+1)
                                    res.Add(temp);
                        }
                    }
                }
                return res;
            }

            /// <summary>
            /// Checks whether a list of product sets contains the given set
            /// </summary>
            /// <param name="item">
            /// Checked element
            /// </param>
            /// <param name="list">
            /// List of product sets
            /// </param>
            /// <returns></returns>
            private bool IsInList(List<Product> item, List<List<Product>> list)
            {
                foreach (var item2 in list)
                {
                    // Sets of a different size are skipped first, so a matching count below can
                    // only mean equal sets when neither holds a repeated product.
                    if (item2.Count != item.Count) continue;
                    int counter = 0;
                    foreach (var item3 in item)
                    {
                        foreach (var item4 in item2)
                        {
                            if (item3.ID == item4.ID)
                                counter++;
                        }
                    }
                    if (counter == item.Count)
                        return true;
                }
                return false;
            }

            /// <summary>
            /// Method to check whether a list has a product element
            /// </summary>
            /// <param name="item">
            /// Checked element
            /// </param>
            /// <param name="list">
            /// List of combined products
            /// </param>
            /// <returns></returns>
            private bool IsInList(Product item, List<Product> list)
            {
                foreach (var item2 in list)
                {
                    if (item2.ID == item.ID)
                        return true;
                }
                return false;
            }

            /// <summary>
            /// The method of combining lists of products, eliminating duplicate elements
            /// </summary>
            /// <param name="a">
            /// 1-st list
            /// </param>
            /// <param name="b">
            /// 2-d List
            /// </param>
            /// <returns></returns>
            private List<Product> Combine(List<Product> a, List<Product> b)
            {
                var c = new List<Product>();
                // Products from the first list keep their order and those from the second list
                // that are new are appended, so the result has no repeated IDs if neither input
                // does.
                c.AddRange(a);
                foreach (var item in b)
                {
                    bool cond = false;
                    foreach (var item2 in a)
                    {
                        if (item.ID == item2.ID)
                        {
                            cond = true;
                            break;
                        }
                    }
                    if (cond) continue;
                    else c.Add(item);
                }
                return c;
            }

    }


        public Form1()
        {
            InitializeComponent();

            // Each string is one basket: character j is '1' when the basket holds product j+1.
            // Each string must have exactly four characters to match the four columns.
            string[] data =
            {
                "1100", "1111", "0001", "1001", "0110",
                "1100", "1101", "0001", "1001", "0110",
                "1000", "1011", "0011", "1001", "0110"
            };
            for (int i = 0; i < 4; i++)
            {
                dataGridView1.Columns.Add("Columns" + i.ToString(), "Товар" + (i + 1).ToString());
                dataGridView2.Columns.Add("Columns" + i.ToString(), "Товар" + (i + 1).ToString());
            }
            for (int i = 0; i < data.Length; i++)
            {
                dataGridView1.Rows.Add();
                for (int j = 0; j < 4; j++)
                    dataGridView1.Rows[i].Cells[j].Value = data[i][j];
            }

            // The context is read once here, so edits made to the grid later do not reach the
            // calculation.
            Context1 = new Context(dataGridView1);
            List<Product> test;
            if (!Context1.GetProduts(out test)) return;
            MinSupp = 0;
            MinConf = 0;
        }

        /// <summary>
        /// Method to fill the table of results
        /// </summary>
        public void GetResult()
        {
            double tDoub;
            // When input cannot be parsed an error is shown and the previous value is kept; for
            // the support field the calculation still goes on with that old value.
            if (!double.TryParse(textBoxMin.Text, out tDoub))
            {
                MessageBox.Show(@"Ошибка ввода", "Неправильный ввод данных.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Entered percentages are turned into fractions, so entering 20 means a support
                // above 0.2.
                MinSupp = tDoub / 100;
            }
            if (!double.TryParse(textBoxMinConf.Text, out tDoub))
            {
                MessageBox.Show(@"Ошибка ввода", "Неправильный ввод данных.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MinConf = tDoub / 100;
                // Result rows are added to match the source grid row count so that any product can
                // list up to that many partners without indexing past the end.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    dataGridView2.Rows.Add();
                }
                for (int j = 0; j < dataGridView2.Columns.Count; j++)
                {
                    // Each result column j holds the rules for product j, computed with a new
                    // Apriori run over the same context.
                    Apriori tAp = new Apriori(j, Context1, MinSupp, MinConf);
                    int k = 0;
                    foreach (var item in tAp.TraceResult)
                    {
                        dataGridView2.Rows[k].Cells[j].Value = item;
                        k++;
                    }
                }
            }
        }

        /// <summary>
        /// Button click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void button1_Click(object sender, EventArgs e)
        {
            // Old results are cleared first, because GetResult adds rows again on every run.
            dataGridView2.Rows.Clear();
            GetResult();
        }
    }
}
