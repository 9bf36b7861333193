// Stand-in for the back-office server: it loads a plain XML data file and answers what the client
// classes of Brarovo.Framework ask. It is compiled into Brarovo.Framework.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Brarovo.Data;

namespace Brarovo.BackServer
{
    public class BackServerStub
    {
        private static BackServerStub instance;

        private readonly Dictionary<string, string> settings = new Dictionary<string, string>();
        private readonly List<Entity> entities = new List<Entity>();

        /// <summary>
        /// The data file beside the program, read on first use unless Load chose another.
        /// </summary>
        public static string SampleDataFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BackServer", "SampleData.xml"); }
        }

        public static BackServerStub Instance
        {
            get { return instance ?? (instance = Load(SampleDataFile)); }
        }

        /// <summary>
        /// Reads the data file and makes it the server's data.
        /// </summary>
        public static BackServerStub Load(string dataFile)
        {
            instance = new BackServerStub(XDocument.Load(dataFile).Root);
            return instance;
        }

        private BackServerStub(XElement root)
        {
            var company = root.Element("Company");
            CompanyName = (string)company.Attribute("name");
            foreach (var setting in company.Elements("Setting"))
            {
                settings[(string)setting.Attribute("name")] = (string)setting.Attribute("value");
            }
            Read(root, "Department", e => new Department { Name = (string)e.Attribute("name") });
            Read(root, "MeasureUnit", e => new MeasureUnit { Name = (string)e.Attribute("name") });
            Read(root, "User", ReadUser);
            // Products first, then what refers to them.
            Read(root, "Product", e => new Product
            {
                NameLocal = (string)e.Attribute("name"),
                Num = (string)e.Attribute("num"),
                Type = (ProductType)Enum.Parse(typeof(ProductType), (string)e.Attribute("type") ?? "GOODS"),
                MainUnit = Find<MeasureUnit>(e.Attribute("mainUnit"))
            });
            foreach (var e in root.Descendants("Product"))
            {
                ReadContainersAndBarcodes(e, Find<Product>(e.Attribute("id")));
            }
            Read(root, "PriceList", ReadPriceList);
            Read(root, "AssemblyChart", ReadAssemblyChart);
            Read(root, "Announcement", e => new Announcement
            {
                Header = (string)e.Attribute("header"),
                Date = (DateTime)e.Attribute("date"),
                Url = (string)e.Attribute("url"),
                Text = e.Value.Trim()
            });
        }

        public string CompanyName { get; private set; }

        public string GetSetting(string name)
        {
            string value;
            return settings.TryGetValue(name, out value) ? value : null;
        }

        public IEnumerable<T> GetAll<T>() where T : Entity
        {
            return entities.OfType<T>();
        }

        /// <summary>
        /// The active user of that login, or null.
        /// </summary>
        public User SignIn(string login)
        {
            return GetAll<User>().FirstOrDefault(user => !user.Deleted && !user.Supplier && user.Login == login);
        }

        /// <summary>
        /// Sets the user's new password when the old one matches.
        /// </summary>
        public bool ChangePassword(User user, string oldPassword, string newPassword)
        {
            if ((user.Password ?? string.Empty) != (oldPassword ?? string.Empty))
            {
                return false;
            }
            user.Password = newPassword;
            return true;
        }

        /// <summary>
        /// The price lists of suppliers that are not deleted, in effect on that day.
        /// </summary>
        public IEnumerable<SupplierPriceList> GetPriceLists(DateTime date)
        {
            return GetAll<SupplierPriceList>()
                .Where(list => !list.Deleted && !list.Supplier.Deleted && list.IsActiveOn(date.Date))
                .OrderByDescending(list => list.DateFrom);
        }

        public IEnumerable<AssemblyChart> GetAssemblyCharts(Product product)
        {
            return GetAll<AssemblyChart>().Where(chart => !chart.Deleted && chart.AssembledProduct == product);
        }

        /// <summary>
        /// The cost and output of the chart's product on that day: the sum of each item's amount by
        /// the price of its product that day, for the chart's output amount. With ingredients, the
        /// result also holds each ingredient's cost of one unit.
        /// </summary>
        public IDictionary<Product, ProductCostAndOutput> GetCostPrices(AssemblyChart chart, DateTime date, bool withIngredients)
        {
            var result = new Dictionary<Product, ProductCostAndOutput>();
            result[chart.AssembledProduct] = new ProductCostAndOutput(
                chart.Items.Where(item => !item.Deleted).Sum(item => item.Amount * GetUnitCost(item.Product, date, result, withIngredients)),
                chart.AssembledAmount);
            return result;
        }

        /// <summary>
        /// The cost of one main unit of the product that day: by its own chart for that day when it
        /// has one, else its lowest supplier price that day, else zero.
        /// </summary>
        private decimal GetUnitCost(Product product, DateTime date, IDictionary<Product, ProductCostAndOutput> result, bool withIngredients)
        {
            var chart = AssemblyChart.VersionInForceOn(GetAssemblyCharts(product), date);
            decimal unitCost;
            if (chart != null && chart.AssembledAmount != 0)
            {
                unitCost = GetCostPrices(chart, date, false)[product].Cost / chart.AssembledAmount;
            }
            else
            {
                unitCost = GetPriceLists(date)
                    .SelectMany(list => list.AllNotDeletedItems<SupplierPriceListItem>())
                    .Where(item => item.NativeProduct == product)
                    .Select(item => (decimal?)item.Price)
                    .Min() ?? 0m;
            }
            if (withIngredients)
            {
                result[product] = new ProductCostAndOutput(unitCost, 1m);
            }
            return unitCost;
        }

        private void Read(XElement root, string name, Func<XElement, Entity> create)
        {
            foreach (var e in root.Descendants(name))
            {
                var entity = create(e);
                entity.Id = (Guid)e.Attribute("id");
                entity.Deleted = (bool?)e.Attribute("deleted") ?? false;
                entities.Add(entity);
            }
        }

        private T Find<T>(XAttribute id) where T : Entity
        {
            return id == null ? null : GetAll<T>().First(entity => entity.Id == (Guid)id);
        }

        private User ReadUser(XElement e)
        {
            var user = new User
            {
                Login = (string)e.Attribute("login"),
                Name = (string)e.Attribute("name"),
                Password = (string)e.Attribute("password"),
                Supplier = (bool?)e.Attribute("supplier") ?? false,
                Visible = (bool?)e.Attribute("visible") ?? true,
                SystemAdministrator = (bool?)e.Attribute("systemAdministrator") ?? false
            };
            foreach (var permission in e.Elements("Permission"))
            {
                user.Permissions.Add(Permission.GetByName(permission.Value.Trim())
                    ?? throw new InvalidDataException("Unknown permission " + permission.Value));
            }
            return user;
        }

        private void ReadContainersAndBarcodes(XElement e, Product product)
        {
            foreach (var c in e.Elements("Container"))
            {
                product.Containers.Add(new Container
                {
                    Id = (Guid)c.Attribute("id"),
                    Name = (string)c.Attribute("name"),
                    Count = decimal.Parse((string)c.Attribute("count"), CultureInfo.InvariantCulture),
                    Deleted = (bool?)c.Attribute("deleted") ?? false
                });
            }
            foreach (var b in e.Elements("Barcode"))
            {
                var container = b.Attribute("container") == null ? null : product.Containers.First(c => c.Id == (Guid)b.Attribute("container"));
                product.Barcodes.Add((string)b.Attribute("value"), new BarcodeContainer((string)b.Attribute("value")) { Container = container });
            }
        }

        private SupplierPriceList ReadPriceList(XElement e)
        {
            var list = new SupplierPriceList
            {
                Supplier = Find<User>(e.Attribute("supplier")),
                DateFrom = (DateTime)e.Attribute("from"),
                DateTo = (DateTime?)e.Attribute("to")
            };
            foreach (var i in e.Elements("Item"))
            {
                list.Items.Add(new SupplierPriceListItem
                {
                    Id = (Guid)i.Attribute("id"),
                    Deleted = (bool?)i.Attribute("deleted") ?? false,
                    NativeProduct = Find<Product>(i.Attribute("product")),
                    Price = decimal.Parse((string)i.Attribute("price"), CultureInfo.InvariantCulture)
                });
            }
            return list;
        }

        private AssemblyChart ReadAssemblyChart(XElement e)
        {
            var chart = new AssemblyChart
            {
                AssembledProduct = Find<Product>(e.Attribute("product")),
                DateFrom = (DateTime)e.Attribute("from"),
                DateTo = (DateTime?)e.Attribute("to"),
                AssembledAmount = decimal.Parse((string)e.Attribute("output"), CultureInfo.InvariantCulture)
            };
            foreach (var i in e.Elements("Item"))
            {
                chart.Items.Add(new AssemblyChartItem
                {
                    Id = (Guid)i.Attribute("id"),
                    Product = Find<Product>(i.Attribute("product")),
                    Deleted = (bool?)i.Attribute("deleted") ?? false,
                    Amount = decimal.Parse((string)i.Attribute("amount"), CultureInfo.InvariantCulture)
                });
            }
            return chart;
        }
    }
}
